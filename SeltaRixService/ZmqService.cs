/*
 * Runs a ZmqServer as a Windows service: OnStart gets a logger, builds the server with it and
 * starts it, and OnStop stops the server, then closes that logger.
 */
using System;
using System.ComponentModel;
using System.ServiceProcess;
using RaltaFen;
using SelveRia;

namespace SeltaRixService
{
    public class ZmqService : ServiceBase
    {
        private Logger log;
        private ZmqServer zmqServer;
        private IContainer components;

        public ZmqService()
        {
            InitializeComponent();
        }

        protected override void OnStart(string[] args)
        {
            try{
                log = Logger.GetInstance(Logger.Level.ALL, "hw");
                log.Debug("ZmqService Starting");
                zmqServer = new ZmqServer(log, null, false, false);
                zmqServer.Start();
                log.Debug("ZmqService Start Success");
            }catch(Exception e){
                log.Error("ZmqService Start Failure: " + e.Message, e);
                // Rethrowing makes the service fail to start instead of running without a server.
                throw;
            }

        }

        protected override void OnStop()
        {
            try{
                // zmqServer stays null when OnStart failed before the server was built.
                if(zmqServer!=null){
                    zmqServer.Stop();
                }

                log.Debug("ZmqService Stop Success");
            }catch(Exception e){
                log.Error("ZmqService Stop Failure: " + e.Message, null);
            }finally{
                // Runs even when Stop throws, so the logger is closed on every stop.
                if(log!=null){
                    log.Close();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if(disposing && components!=null){
                components.Dispose();
            }
            // The base class releases its own resources whether or not disposing is true.
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ServiceName = "SeltaRixService";
        }
    }
}
