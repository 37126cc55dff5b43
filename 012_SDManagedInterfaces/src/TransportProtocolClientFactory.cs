/*
 * Manages one TransportProtocolServiceClient per server name, cached in a static dictionary behind
 * objMutex. CreateInstance returns the cached client. It creates and registers one when the server
 * has no entry. It replaces the client when the channel state is Faulted, Closed or Closing.
 * ShutDownFactory closes the channels that are still Opened when the application shuts down.
 */
using System;
using System.Collections.Generic;

namespace SDManagedInterfaces
{               
     public class TransportProtocolClientFactory
    {
        /// <summary>
        /// Keyed by server name with case-sensitive comparison. A null key throws
        /// ArgumentNullException.
        /// </summary>
        static Dictionary<string, TransportProtocolServiceClient> clientList =
            new Dictionary<string, TransportProtocolServiceClient>();
        static object objMutex = new object();

        /// <summary>
        /// Returns the cached client, or null when the name is not present.
        /// </summary>
        public static TransportProtocolServiceClient ContainsKey(string serverName)
        {
            lock (objMutex)
            {
                TransportProtocolServiceClient client = null;

                if (clientList.ContainsKey(serverName))
                {
                    client = clientList[serverName];
                }
                return client;
            }
        }

        public static void AddClient(string serverName, TransportProtocolServiceClient client)
        {
            lock (objMutex)
            {
                // Dictionary.Add throws on a repeated key; CreateInstance holds objMutex across
                // its first-time check and add.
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
        /// SVS API Transport Protocol Interface is singleton instance,  
        /// Create the TransportProtocolServiceClient instance and returns 
        /// </summary>
        public static TransportProtocolServiceClient CreateInstance(SnapDriveServer svr)
        {
            TransportProtocolServiceClient client = null;

            try
            {
                // The whole sequence of lookup, insert and replacement runs under one lock, so
                // concurrent calls for one server see a single client. The nested ContainsKey and
                // AddClient calls re-enter this lock without blocking.
                lock (objMutex)
                {
                    client = ContainsKey(svr.ServerName);
                    if (client == null)
                    {
                        LogUtility.WriteLog("TransportProtocolServiceClient client channel creation first time");
                        client = new TransportProtocolServiceClient(svr);
                        AddClient(svr.ServerName, client);
                    }

                if (client != null)
                {
                    // Any other state, such as Created, Opening or Opened, leaves the cached
                    // client in place.
                    if ((client.channel.State == System.ServiceModel.CommunicationState.Faulted) || (client.channel.State == System.ServiceModel.CommunicationState.Closed) ||
                        (client.channel.State == System.ServiceModel.CommunicationState.Closing))
                    {
                        LogUtility.WriteLog("iGroupManagement client channel is not stable, recreating the channel now");
                        // Removing first is required, because AddClient would otherwise throw on
                        // the existing key.
                        RemoveClient(svr.ServerName);
                        client = new TransportProtocolServiceClient(svr);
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
                // Entries are not removed after closing. CreateInstance still finds them later and
                // rebuilds them based on their state.
                foreach (KeyValuePair<string, TransportProtocolServiceClient> item in clientList)
                {
                    if ((item.Value != null) && (item.Value.channel.State == System.ServiceModel.CommunicationState.Opened))
                        item.Value.CloseServiceChannel();
                }
            }
        }
        #endregion
    }
}
