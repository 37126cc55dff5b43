/*
 * Caches one IISCSIFabricServiceClient per server name in a static dictionary, with all access
 * serialized on objMutex. CreateInstance is the main entry point. It returns the cached client,
 * creates and stores one the first time a server is seen, and replaces it when the channel is
 * Faulted, Closed or Closing. ShutDownFactory closes the Opened channels of every cached client
 * when the application exits.
 */
using System;
using System.Collections.Generic;

namespace SDManagedInterfaces
{
    public class IISCSIFabricServiceFactory
    {
        /// <summary>
        /// Keyed by server name using the default ordinal, case-sensitive comparison. A null name
        /// makes the dictionary throw ArgumentNullException.
        /// </summary>
        static Dictionary<string, IISCSIFabricServiceClient> clientList = new Dictionary<string, IISCSIFabricServiceClient>();
        static object objMutex = new object();

        /// <summary>
        /// Yields the stored client or null. Callers treat null as "not created yet".
        /// </summary>
        public static IISCSIFabricServiceClient ContainsKey(string serverName)
        {
            lock (objMutex)
            {
                IISCSIFabricServiceClient client = null;

				if(clientList.ContainsKey(serverName))
				{
                    client = clientList[serverName];
				}
                return client;
            }
        }

        public static void AddClient(string serverName, IISCSIFabricServiceClient client)
        {
            lock(objMutex)
            {
                // Throws on an existing key.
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
        /// SVS API iSCSI Fabric Interface is singleton instance,  
        /// Create the IISCSIFabricServiceClient instance and returns 
        /// </summary>
        public static IISCSIFabricServiceClient CreateInstance(SnapDriveServer svr)
        {
			IISCSIFabricServiceClient client = null;
			
			try
			{
                // The check, the add and the replacement run under one lock, so they are atomic.
                lock(objMutex)
                {
                // This re-enters objMutex from inside the outer lock. Monitor locks are reentrant
                // for the thread that holds them, so the nested lock does not deadlock.
                client = ContainsKey(svr.ServerName);
				if(client == null)
				{
					LogUtility.WriteLog("IISCSIFabricServiceClient client channel creation first time");
					client = new IISCSIFabricServiceClient(svr);
					AddClient(svr.ServerName, client);
				}
				if(client != null)
				{
					// A client in the Created, Opening or Opened state is kept. Only these three
					// states cause it to be discarded and rebuilt.
					if((client.channel.State == System.ServiceModel.CommunicationState.Faulted) || (client.channel.State == System.ServiceModel.CommunicationState.Closed) ||
						(client.channel.State == System.ServiceModel.CommunicationState.Closing))
					{
						LogUtility.WriteLog("iSCSIService client channel is not stable, recreating the channel now");
				        // The stale entry must be removed first, otherwise the following AddClient
				        // would hit the existing key.
				        RemoveClient(svr.ServerName);
				        LogUtility.WriteLog("iSCSIService client channel creation another time after a fault");
					    client = new IISCSIFabricServiceClient(svr);
				        AddClient(svr.ServerName, client);
					}
				}
                }
			}
			catch(Exception ex)
			{
				// Only the exception message is logged before the exception goes back to the
				// caller.
				LogUtility.WriteLog("iSCSIService client channel creation has thrown an exception = "+ex.Message);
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
                // The entries are not removed, so a later CreateInstance call still finds them and
                // checks their state.
                foreach (KeyValuePair<string, IISCSIFabricServiceClient> item in clientList)
                {
                    if ((item.Value != null) && (item.Value.channel.State == System.ServiceModel.CommunicationState.Opened))
                        item.Value.CloseServiceChannel();
                }
            }
        }
        #endregion
    }
}
