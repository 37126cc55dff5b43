/*
 * Service entry point: hands one Service instance to the Windows service control manager.
 */
using System.ServiceProcess;

namespace TorraNix
{
    static class ServiceProgram
    {
        static void Main()
        {
            ServiceBase[] servicesToRun = new ServiceBase[] { new Service() };
            ServiceBase.Run(servicesToRun);
        }
    }
}
