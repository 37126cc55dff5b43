/*
 * Holds one SnapShotServiceClient per server name in a static dictionary, with every read and
 * write serialized on objMutex. CreateInstance returns the cached client. It creates and registers
 * one on the first request for a server. It swaps in a new one when the cached channel is Faulted,
 * Closed or Closing. ShutDownFactory closes the Opened channels at application exit.
 */
using System;
using System.Collections.Generic;

namespace SDManagedInterfaces
{               
     public class SnapShotClientFactory
    {
        /// <summary>
        /// Server names are compared case-sensitively, so names that differ only in letter case get
        /// separate clients. A null name throws ArgumentNullException.
        /// </summary>
        static Dictionary<string, SnapShotServiceClient> clientList = new Dictionary<string, SnapShotServiceClient>();
        static object objMutex = new object();

        /// <summary>
        /// Returns the client for the name, or null if none is cached.
        /// </summary>
        public static SnapShotServiceClient ContainsKey(string serverName)
        {
            lock (objMutex)
            {
                SnapShotServiceClient client = null;

                if (clientList.ContainsKey(serverName))
                {
                    client = clientList[serverName];
                }
                return client;
            }
        }

        public static void AddClient(string serverName, SnapShotServiceClient client)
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
        /// SVS API snapShot Interface is singleton instance,  
        /// Create the snapShotServiceClient instance and returns 
        /// </summary>
        public static SnapShotServiceClient CreateInstance(SnapDriveServer svr)
        {
            SnapShotServiceClient client = null;

            try
            {
                // Lookup and AddClient are performed under one lock, so concurrent requests
                // create a single client.
                lock (objMutex)
                {
                // This call re-acquires objMutex, which this thread already holds. The lock is
                // reentrant, so the call proceeds immediately.
                client = ContainsKey(svr.ServerName);
                if (client == null)
                {
                    LogUtility.WriteLog("SnapShotServiceClient client channel creation first time");
                    client = new SnapShotServiceClient(svr);
                    AddClient(svr.ServerName, client);
                }

                if (client != null)
                {
                    // Replacement happens only in these states. A client that is Created, Opening
                    // or Opened is returned as it is.
                    if ((client.channel.State == System.ServiceModel.CommunicationState.Faulted) || (client.channel.State == System.ServiceModel.CommunicationState.Closed) ||
                        (client.channel.State == System.ServiceModel.CommunicationState.Closing))
                    {
                        LogUtility.WriteLog("SnapShot client channel is not stable, recreating the channel now");
                        // The entry must be dropped before the re-add, because Dictionary.Add
                        // rejects a key that already exists.
                        RemoveClient(svr.ServerName);
                        client = new SnapShotServiceClient(svr);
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
                // Closing leaves the entries in place. A later CreateInstance finds them and
                // decides from their state whether to rebuild them.
                foreach (KeyValuePair<string, SnapShotServiceClient> item in clientList)
                {
                    if ((item.Value != null) && (item.Value.channel.State == System.ServiceModel.CommunicationState.Opened))
                        item.Value.CloseServiceChannel();
                }
            }
        }
        #endregion
    }
}
