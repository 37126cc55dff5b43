// The restore agent service's start: opens RestoreAgent (IRestoreAgent, duplex) on a net.tcp address and points
// the restore session at the vDisk service, then runs until its standard input closes or a line "quit" is read.
using System;
using System.ServiceModel;
using GaldaLor.SnapManager;
using vDiskClient;

namespace RestoreAgentWCFSvc
{
    public static class Program
    {
        private const string Usage =
            "RestoreAgentWCFSvc.exe --listen net.tcp://127.0.0.1:PORT/RestoreAgent --vdisk http://HOST:PORT/vdisk --guest BIOS-SERIAL\n" +
            "                       [--user NAME --password SECRET] [--store FOLDER] [--expiration-interval SECONDS] [--log FILE]";

        public static int Main(string[] args)
        {
            string listen = null, vdisk = null, guest = null, user = null, password = null;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--listen": listen = args[i + 1]; break;
                    case "--vdisk": vdisk = args[i + 1]; break;
                    case "--guest": guest = args[i + 1]; break;
                    case "--user": user = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    case "--store": Properties.Settings.Default.PersistenceFolder = args[i + 1]; break;
                    case "--expiration-interval": Properties.Settings.Default.ExpirationMonitoringWaitIntervalSeconds = uint.Parse(args[i + 1]); break;
                    case "--log": LogUtility.LogFile = args[i + 1]; break;
                }
            }
            if (listen == null || vdisk == null || guest == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            RestoreSession.RestoreSession.Connect(new EndpointAddress(vdisk),
                new GuestIdentifier { Type = GuestIdentifierType.BIOSSerialNumber, ID = guest },
                new Credential { Username = user, Password = password });

            using (var host = new ServiceHost(typeof(RestoreAgent)))
            {
                host.AddServiceEndpoint(typeof(IRestoreAgent), RestoreAgent.CreateBinding(), listen);
                host.Open();
                Console.WriteLine("RestoreAgent listening on " + listen);
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                }
                host.Close();
            }
            return 0;
        }
    }
}
