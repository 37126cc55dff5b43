/*
 * Keeps one ConfigManagementServiceClient per server name in a static dictionary guarded by
 * objMutex, so every caller in the process shares that server's client. CreateInstance returns the
 * cached client. On first use it builds and stores one. It replaces the cached client when its
 * channel's CommunicationState is Faulted, Closed or Closing.
 * CreateInstanceWebServiceVersionInfoChannel builds a separate client that never enters the cache.
 * ShutDownFactory is meant for application exit and walks the cache, closing each channel still in
 * the Opened state.
 */
using System;
using System.Collections.Generic;

namespace SDManagedInterfaces
{
    public class ConfigManagementClientFactory
    {
        /// <summary>
        /// Keys are server names compared with the default case-sensitive comparer, so "SRV1" and
        /// "srv1" end up with separate clients. A null key makes the dictionary throw
        /// ArgumentNullException.
        /// </summary>
        static Dictionary<string, ConfigManagementServiceClient> clientList = new Dictionary<string, ConfigManagementServiceClient>();
        static object objMutex = new object();

        /// <summary>
        /// Returns the cached client, or null when the name has no entry. Despite its name it hands
        /// back the client rather than a bool.
        /// </summary>
        public static ConfigManagementServiceClient ContainsKey(string serverName)
        {
            lock (objMutex)
            {
                ConfigManagementServiceClient client = null;

                if (clientList.ContainsKey(serverName))
                {
                    client = clientList[serverName];
                }
                return client;
            }
        }

        public static void AddClient(string serverName, ConfigManagementServiceClient client)
        {
            lock (objMutex)
            {
                clientList.Add(serverName, client);
            }
        }

        public static void RemoveClient(string serverName)
        {
            lock (objMutex)
            {
                clientList.Remove(serverName);
            }
        }

 
        /// <summary>
        /// Builds a new client on every call and never adds it to clientList. As a result
        /// ShutDownFactory does not close it, and the caller owns its lifetime.
        /// </summary>
        public static ConfigManagementServiceClient CreateInstanceWebServiceVersionInfoChannel(SnapDriveServer svr)
        {
            ConfigManagementServiceClient client = null;

            try
            {
                LogUtility.WriteLog("ConfigManagementServiceClient client channel creation first time");
                client = new ConfigManagementServiceClient(svr, true); // client creation for versioninfo channel only
                LogUtility.WriteLog("the IConfigManagementService client state = " + client.channel.State);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return client;
        }

        /// <summary>
        /// SVS API Config Management Interface is singleton instance,  
        /// Create the ConfigManagementServiceClient instance and returns 
        /// </summary>
        public static ConfigManagementServiceClient CreateInstance(SnapDriveServer svr)
        {
            ConfigManagementServiceClient client = null;

            try
            {
                // The check and the AddClient below run under one lock, so concurrent calls for the
                // same server create a single client.
                lock (objMutex)
                {
                // ContainsKey takes objMutex again while this method already holds it. C# lock is
                // reentrant for the owning thread, so the nested call does not block.
                client = ContainsKey(svr.ServerName);
                if (client == null)
                {
                    LogUtility.WriteLog("ConfigManagementServiceClient client channel creation first time");
                    client = new ConfigManagementServiceClient(svr);
                    AddClient(svr.ServerName, client);
                }
                LogUtility.WriteLog("the IConfigManagementService client state = " + client.channel.State);

                if (client != null)
                {
                    // Only these three states trigger a replacement. A client in the Created,
                    // Opening or Opened state is returned as it is.
                    if ((client.channel.State == System.ServiceModel.CommunicationState.Faulted) || (client.channel.State == System.ServiceModel.CommunicationState.Closed) ||
                        (client.channel.State == System.ServiceModel.CommunicationState.Closing))
                    {
                        LogUtility.WriteLog("IConfigManagementService client channel is not stable, recreating the channel now");
                        // The old entry has to be removed before AddClient, because Dictionary.Add
                        // throws ArgumentException for a key that is already present.
                        RemoveClient(svr.ServerName);
                        client = new ConfigManagementServiceClient(svr);
                        AddClient(svr.ServerName, client);
                    }
                }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return client;
        }
        #region Factory must be called at the application exit (at the time of shut down)
        /// <summary>
        /// This method must be called at the exit of the application. This will close all channels acquired for the application life
        /// </summary>
        public static void ShutDownFactory()
        {
            lock (objMutex)
            {
                // Entries stay in the dictionary after their channels are closed. A later
                // CreateInstance still finds them and runs its state check on them.
                foreach (KeyValuePair<string, ConfigManagementServiceClient> item in clientList)
                {
                    if ((item.Value != null) && (item.Value.channel.State == System.ServiceModel.CommunicationState.Opened))
                        item.Value.CloseServiceChannel();
                }
            }
        }
        #endregion
    }
}
