namespace SDManagedInterfaces
{
    internal static partial class ClientCache<T>
    {
        public static void Remove(string key)
        {
            lock (objMutex)
            {
                clientList.Remove(key);
            }
        }
    }

    /// <summary>RemoveClient drops a server's client, as the other factories do when a server is removed.</summary>
    public partial class PathManagementClientFactory
    {
        public static void RemoveClient(string serverName)
        {
            ClientCache<PathManagementServiceClient>.Remove(serverName);
        }
    }

    public partial class VirtualServerManagementClientFactory
    {
        public static void RemoveClient(string serverName)
        {
            ClientCache<VirtualServerManagementServiceClient>.Remove(serverName);
        }
    }
}
