/*
 * Shares one SnapVaultServiceClient per server name through a static dictionary locked on
 * objMutex. CreateInstance performs three steps inside a single lock: it looks up the name,
 * creates and adds a client if none exists, and rebuilds the client when its channel is Faulted,
 * Closed or Closing. ShutDownFactory is intended for application exit and closes each cached
 * channel that is still Opened.
 */
using System;
using System.Collections.Generic;

namespace SDManagedInterfaces
{               
     public class SnapVaultClientFactory
    {
        /// <summary>
        /// The default comparer makes keys case-sensitive. A null server name makes the dictionary
        /// throw ArgumentNullException.
        /// </summary>
        static Dictionary<string, SnapVaultServiceClient> clientList = new Dictionary<string, SnapVaultServiceClient>();
        static object objMutex = new object();

        /// <summary>
        /// Hands back the cached client, or null when the server has none.
        /// </summary>
        public static SnapVaultServiceClient ContainsKey(string serverName)
        {
            lock (objMutex)
            {
                SnapVaultServiceClient client = null;

                if (clientList.ContainsKey(serverName))
                {
                    client = clientList[serverName];
                }
                return client;
            }
        }

        public static void AddClient(string serverName, SnapVaultServiceClient client)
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
        /// SnapVaultClientFactory Interface is singleton instance,  
        /// Create the SnapVaultServiceClient instance and returns 
        /// </summary>
        public static SnapVaultServiceClient CreateInstance(SnapDriveServer svr)
        {
            SnapVaultServiceClient client = null;

            try
            {
                // Lookup, insert and replacement run under one lock so only one thread creates the client.
                lock (objMutex)
                {
                    // Nested locking on objMutex is fine here, because C# lock is reentrant for
                    // the thread that already owns it.
                    client = ContainsKey(svr.ServerName);
                    if (client == null)
                    {
                        LogUtility.WriteLog("SnapVaultServiceClient client channel creation first time");
                        client = new SnapVaultServiceClient(svr);
                        AddClient(svr.ServerName, client);
                    }

                if (client != null)
                {
                    // A client in the Created, Opening or Opened state is returned untouched. Only
                    // these three states force a rebuild.
                    if ((client.channel.State == System.ServiceModel.CommunicationState.Faulted) || (client.channel.State == System.ServiceModel.CommunicationState.Closed) ||
                        (client.channel.State == System.ServiceModel.CommunicationState.Closing))
                    {
                        LogUtility.WriteLog("SnapVaultServiceClient client channel is not stable, recreating the channel now");
                        // The remove comes before the add, since adding an existing key throws
                        // ArgumentException.
                        RemoveClient(svr.ServerName);
                        client = new SnapVaultServiceClient(svr);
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
                // The loop closes channels but keeps the entries. Any later CreateInstance call
                // still sees them and checks their state.
                foreach (KeyValuePair<string, SnapVaultServiceClient> item in clientList)
                {
                    if ((item.Value != null) && (item.Value.channel.State == System.ServiceModel.CommunicationState.Opened))
                        item.Value.CloseServiceChannel();
                }
            }
        }
        #endregion
    }
}
