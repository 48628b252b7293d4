using System.ServiceProcess;
using RaltaFen;

namespace LanteRex
{
    public class HttpServer
    {
        Logger log;
        string processName = "";
        string exeFileName = "";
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
            Utils.ProcessStart(processName, exeFileName);
        }

        public void Stop()
        {
            Utils.ProcessKill(processName);
        }
    }
}
