using System.ServiceProcess;

namespace SeltaRixService
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            ServiceBase[] ServicesToRun;
            ServicesToRun = new ServiceBase[] 
			{ 
				new ZmqService()
			};
            // Blocks until the service stops; only works when launched by the Service Control
            // Manager.
            ServiceBase.Run(ServicesToRun);
        }
    }
}
