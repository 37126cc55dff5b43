using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    /// <summary>
    /// The caching scheme of the other client factories (one client per server name, guarded by a mutex, a faulted,
    /// closed or closing channel replaced), for the factories that no file held.
    /// </summary>
    internal static partial class ClientCache<T> where T : WCFClientChannelBase
    {
        static Dictionary<string, T> clientList = new Dictionary<string, T>();
        static object objMutex = new object();

        public static T CreateInstance(string key, Func<T> create, Func<T, ICommunicationObject> channel)
        {
            lock (objMutex)
            {
                T client;
                if (!clientList.TryGetValue(key, out client))
                {
                    LogUtility.WriteLog(typeof(T).Name + " client channel creation first time");
                    client = create();
                    clientList.Add(key, client);
                }
                CommunicationState state = channel(client).State;
                if (state == CommunicationState.Faulted || state == CommunicationState.Closed || state == CommunicationState.Closing)
                {
                    LogUtility.WriteLog(typeof(T).Name + " client channel is not stable, recreating the channel now");
                    clientList.Remove(key);
                    client = create();
                    clientList.Add(key, client);
                }
                return client;
            }
        }

        public static void ShutDown(Func<T, ICommunicationObject> channel)
        {
            lock (objMutex)
            {
                foreach (T client in clientList.Values)
                {
                    if (channel(client).State == CommunicationState.Opened)
                        client.CloseServiceChannel();
                }
            }
        }
    }

    public partial class PathManagementClientFactory
    {
        public static PathManagementServiceClient CreateInstance(SnapDriveServer svr)
        {
            return ClientCache<PathManagementServiceClient>.CreateInstance(svr.ServerName, () => new PathManagementServiceClient(svr), c => c.channel);
        }

        public static void ShutDownFactory()
        {
            ClientCache<PathManagementServiceClient>.ShutDown(c => c.channel);
        }
    }

    public partial class VirtualServerManagementClientFactory
    {
        public static VirtualServerManagementServiceClient CreateInstance(SnapDriveServer svr)
        {
            return ClientCache<VirtualServerManagementServiceClient>.CreateInstance(svr.ServerName, () => new VirtualServerManagementServiceClient(svr), c => c.channel);
        }

        public static void ShutDownFactory()
        {
            ClientCache<VirtualServerManagementServiceClient>.ShutDown(c => c.channel);
        }
    }

    public class SDMgmtSvcServiceClientFactory
    {
        public static SDMgmtSvcServiceClient CreateInstance(SnapDriveServer svr)
        {
            return ClientCache<SDMgmtSvcServiceClient>.CreateInstance(svr.ServerName, () => new SDMgmtSvcServiceClient(svr), c => c.channel);
        }

        public static void ShutDownFactory()
        {
            ClientCache<SDMgmtSvcServiceClient>.ShutDown(c => c.channel);
        }
    }

    public class HyperVManagementClientFactory
    {
        public static HyperVManagementClient CreateInstance(SnapDriveServer svr)
        {
            return ClientCache<HyperVManagementClient>.CreateInstance(svr.ServerName, () => new HyperVManagementClient(svr), c => c.channel);
        }

        public static void ShutDownFactory()
        {
            ClientCache<HyperVManagementClient>.ShutDown(c => c.channel);
        }
    }

    public class HyperVManagement2ClientFactory
    {
        public static HyperVManagement2Client CreateInstance(SnapDriveServer svr)
        {
            return ClientCache<HyperVManagement2Client>.CreateInstance(svr.ServerName, () => new HyperVManagement2Client(svr), c => c.channel);
        }

        public static void ShutDownFactory()
        {
            ClientCache<HyperVManagement2Client>.ShutDown(c => c.channel);
        }
    }
}
