/*
 * Caches one iGroupManagementServiceClient per server name in a static dictionary, guarded by
 * objMutex. CreateInstance returns the cached client, creates and stores it on first use, and
 * replaces it when its channel is Faulted, Closed or Closing. ShutDownFactory closes every channel
 * still Opened and is meant to run at application exit.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace SDManagedInterfaces
{
    public class iGroupManagementClientFactory
    {
        /// <summary>
        /// Keys are server names compared case-sensitively. A null name causes
        /// ArgumentNullException.
        /// </summary>
        static Dictionary<string, iGroupManagementServiceClient> clientList = new Dictionary<string, iGroupManagementServiceClient>();
        static object objMutex = new object();

        /// <summary>
        /// Returns the stored client, or null when the server has no entry yet.
        /// </summary>
        public static iGroupManagementServiceClient ContainsKey(string serverName)
        {
            lock (objMutex)
            {
                iGroupManagementServiceClient client = null;

				if(clientList.ContainsKey(serverName))
				{
                    client = clientList[serverName];
				}
                return client;
            }
        }

        public static void AddClient(string serverName, iGroupManagementServiceClient client)
        {
            lock(objMutex)
            {
                clientList.Add(serverName, client);
            }
        }
            
        public static void RemoveClient(string serverName)
        {
            lock(objMutex)
            {
                clientList.Remove(serverName);
            }
        }
        /// <summary>
        /// SVS API iGroup Management Interface is singleton instance,  
        /// Create the iGroupManagementServiceClient instance and returns 
        /// </summary>
        public static iGroupManagementServiceClient CreateInstance(SnapDriveServer svr)
        {
			iGroupManagementServiceClient client = null;
			
			try
			{
				// Lookup, insertion and replacement share one lock, so concurrent calls for the same
				// server create a single client.
				lock(objMutex)
				{
					// ContainsKey locks objMutex while this thread already holds it. Reentrancy
					// lets the call go through without deadlock.
					client = ContainsKey(svr.ServerName);
					if(client == null)
					{
						LogUtility.WriteLog("iGroupManagementServiceClient client channel creation first time");
						client = new iGroupManagementServiceClient(svr);
						AddClient(svr.ServerName, client);
					}
			    LogUtility.WriteLog("the iGroupManagement client state = " + client.channel.State);

				if(client != null)
				{
					// Only these three states cause a rebuild. Created, Opening and Opened clients
					// are returned as they are.
					if((client.channel.State == CommunicationState.Faulted) || (client.channel.State == CommunicationState.Closed) ||
						(client.channel.State == CommunicationState.Closing))
					{
						LogUtility.WriteLog("iGroupManagement client channel is not stable, recreating the channel now");
                        // The old key has to go before AddClient, because Dictionary.Add throws on
                        // a duplicate key.
                        RemoveClient(svr.ServerName);
					    client = new iGroupManagementServiceClient(svr);
                        AddClient(svr.ServerName, client);
					}
				}
				}
			}
			catch(Exception ex)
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
            lock(objMutex)
            {
                // The dictionary keeps its entries after this loop, so a later CreateInstance call
                // finds them and checks their state.
                foreach (KeyValuePair<string, iGroupManagementServiceClient> item in clientList)
                {
                    if ((item.Value != null) && (item.Value.channel.State == CommunicationState.Opened))
                        item.Value.CloseServiceChannel();
                }
            }
        }
        #endregion
    }
}
