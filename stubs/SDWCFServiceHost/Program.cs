// Stand-in for the native Windows service that hosts the legacy WCF services: it stores the web-service port in the
// service's registry parameters (where the factory and the clients read it; a service account that may not write
// there finds it already set), creates 037's service factory through
// ISDWCFServiceFactory, opens its hosts (endpoints in SDWCFServiceHost.exe.config, behind the port-sharing stand-in)
// and releases them when its input closes.
//   mono SDWCFServiceHost.exe PORT      (prints "listening PORT" once the hosts are open)
using System;
using Microsoft.Win32;
using SDManagedInterfaces;
using SDWCFService;

namespace SDWCFServiceHost
{
    static class Program
    {
        static int Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : "808";
            if (!port.Equals(SnapDriveRegistryManager.objReadParametersValue(RegistryConstants.szWCFPortNo, null)))
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryConstants.REG_KEY_SWSVC_SERVICE_PARAMETERS))
                    key.SetValue(RegistryConstants.szWCFPortNo, port);

            ISDWCFServiceFactory factory = SDWCFSCServiceFactory.GetUniqueInstance();
            SDResult result = factory.CreateInstance();
            if (result.Failed())
            {
                Console.Error.WriteLine("CreateInstance failed: " + result._message);
                factory.ReleaseInstance();
                return 1;
            }
            PortSharing sharing = new PortSharing();
            sharing.Start(int.Parse(port));
            Console.WriteLine("listening " + port);
            while (Console.ReadLine() != null) { }
            sharing.Stop();
            factory.ReleaseInstance();
            return 0;
        }
    }
}
