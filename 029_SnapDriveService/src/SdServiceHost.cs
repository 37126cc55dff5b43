using System.ServiceProcess;

namespace SnapDrive.Service
{
    static class SdServiceHost
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main(string[] args)
        {
            ServiceBase[] servicesToRun;
            servicesToRun = new ServiceBase[]
			{
				new SnapDriveService()
			};
            // Blocks until the service stops. The process has to be launched by the Service
            // Control Manager, not run directly.
            ServiceBase.Run(servicesToRun);
        }
    }
}
