/*
 * Hosts the HTTP server as a Windows service named LanteRex. Main hands an HttpService to
 * ServiceBase.Run. OnStart creates the logger, builds the exe path next to this assembly and
 * starts an HttpServer. OnStop stops that server and closes the logger. Failures in either step
 * are logged rather than rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.ServiceProcess;
using RaltaFen;
using System.ComponentModel;

namespace LanteRex
{
    internal static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        static void Main()
        {
            ServiceBase.Run(new HttpService());
        }
    }

    public class HttpService : ServiceBase
    {
        Logger log;
        private System.ComponentModel.IContainer components;
        const string processName = "briveria_http_server";

        HttpServer httpServer;

        public HttpService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            try
            {
                log = Logger.GetInstance(Logger.Level.ALL, "hw");

                // Mono 下进程主模块是 mono 本身，取本程序集所在目录
                string currentDir = Path.GetDirectoryName(typeof(HttpService).Assembly.Location);
                // With the assembly in /opt/app this yields /opt/app/briveria_http_server.exe, and
                // processName is also the name that Stop kills by.
                string exeFile = currentDir + Path.DirectorySeparatorChar + processName + ".exe";
                httpServer = new HttpServer(log, processName, exeFile);
                httpServer.Start();
                log.Info("HttpService Start Success");
            }
            catch (Exception ex)
            {
                log.Error("HttpService Start Failure: " + ex.Message);
            }
        }

        protected override void OnStop()
        {
            try
            {
                // httpServer is null if OnStart failed before creating it; the stop is then
                // skipped but the success message is still logged.
                if (httpServer != null)
                    httpServer.Stop();
                log.Info("HttpService Stop Success");
            }
            catch (Exception ex)
            {
                log.Error("HttpService Stop Failure: " + ex.Message);
            }
            finally
            {
                // Runs even when stopping throws; the null check covers an OnStart that failed
                // before the logger was created.
                if (log != null)
                    log.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ServiceName = "LanteRex";
        }

        #endregion
    }
}
