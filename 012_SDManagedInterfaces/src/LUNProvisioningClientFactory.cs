/*
 * Caches LUNProvisioningServiceClient instances in one static dictionary guarded by objMutex.
 * CreateInstance has two overloads with different keys. The SnapDriveServer overload keys on the
 * server name and holds the lock across its whole check. The name-and-port overload keys on
 * "parent_name:port". Both overloads return the cached client, create and store one on first use,
 * and replace it when its channel is Faulted, Closed or Closing. ShutDownFactory closes every
 * cached channel that is still Opened, and is meant for application exit.
 */
using System;
using System.Collections.Generic;

namespace SDManagedInterfaces
{
    public class LUNProvisioningClientFactory
    {
        /// <summary>
        /// Server-name keys and "name:port" keys share this one dictionary. Keys are compared
        /// case-sensitively, and a null key throws ArgumentNullException.
        /// </summary>
        static Dictionary<string, LUNProvisioningServiceClient> clientList = new Dictionary<string,LUNProvisioningServiceClient>();
        static object objMutex = new object();

        /// <summary>
        /// Returns the stored client for the key, or null when the key has no entry.
        /// </summary>
        public static LUNProvisioningServiceClient ContainsKey(string serverName)
        {
            lock (objMutex)
            {
                LUNProvisioningServiceClient client = null;

				if(clientList.ContainsKey(serverName))
				{
                    client = clientList[serverName];
				}
                return client;
            }
        }

        public static void AddClient(string serverName, LUNProvisioningServiceClient client)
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
        /// SVS API LUN Provisioning Interface is singleton instance,  
        /// Create the LUNProvisioningServiceClient instance and returns 
        /// </summary>
        public static LUNProvisioningServiceClient CreateInstance(SnapDriveServer svr)
        {
			LUNProvisioningServiceClient client = null;
			
			try
			{
                // The lookup and the later AddClient run under one lock, so the
                // check-then-add sequence is atomic across threads.
                lock(objMutex)
                {
                // ContainsKey locks objMutex again on this same thread. Because C# locks are
                // reentrant, this does not block.
                client = ContainsKey(svr.ServerName);
				if(client == null)
				{
					LogUtility.WriteLog("LunProvisioning client channel creation first time");
					client = new LUNProvisioningServiceClient(svr);
                    	AddClient(svr.ServerName, client);
				}
                LogUtility.WriteLog("the LunProvisioning client state = " + client.channel.State);
                if (client != null)
				{
					// These three states cause the client to be replaced. A client in the Created,
					// Opening or Opened state is returned unchanged.
					if((client.channel.State == System.ServiceModel.CommunicationState.Faulted) || (client.channel.State == System.ServiceModel.CommunicationState.Closed) ||
						(client.channel.State == System.ServiceModel.CommunicationState.Closing))
					{
						LogUtility.WriteLog("LunProvisioning client channel is not stable, recreating the channel now");
						// Removing the entry first keeps the following AddClient from throwing
						// ArgumentException on a duplicate key.
						RemoveClient(svr.ServerName);
					    LogUtility.WriteLog("LunProvisioning client channel creation another time after a fault");
                        client = new LUNProvisioningServiceClient(svr);
                        	AddClient(svr.ServerName, client);
					}
				}
                }
			}
			catch(Exception ex)
			{
				LogUtility.WriteLog("LunProvisioning client channel creation thrown an exception reason = " + ex.Message);
				throw ex;
			}
            return client;
        }

        /// <summary>
        /// Works like the SnapDriveServer overload, but builds the client from a name and a port
        /// and caches it under a combined key.
        /// </summary>
        public static LUNProvisioningServiceClient CreateInstance(string parent_name, string port)
        {
            LUNProvisioningServiceClient client = null;
            string client_key;

            LogUtility.WriteLog("entered LUNProvisioningServiceClient.CreateInstance: parent_name=" + parent_name + " port=" + port);

            // For example, parent_name "host1" and port "808" give the key "host1:808". The same
            // pair therefore always maps to one cached client.
            client_key = parent_name + ":" + port;
            LogUtility.WriteLog("LUNProvisioningServiceClient.CreateInstance: key=" + client_key);

            try
			{
                // Here ContainsKey and AddClient each take objMutex on their own, and no outer
                // lock spans the pair.
                client = ContainsKey(client_key);
				if(client == null)
				{
					LogUtility.WriteLog("LunProvisioning client channel creation first time");
					client = new LUNProvisioningServiceClient(parent_name, port);
                    AddClient(client_key, client);
				}
                LogUtility.WriteLog("LUNProvisioningServiceClient.CreateInstance: client channel state = " + client.channel.State);
				if(client != null)
				{
					if((client.channel.State == System.ServiceModel.CommunicationState.Faulted) || (client.channel.State == System.ServiceModel.CommunicationState.Closed) ||
						(client.channel.State == System.ServiceModel.CommunicationState.Closing))
					{
						LogUtility.WriteLog("LunProvisioning client channel is not stable, recreating the channel now");
						// The stale client has to leave the dictionary before its replacement is
						// added under the same key.
						RemoveClient(client_key);
					    LogUtility.WriteLog("LunProvisioning client channel creation another time after a fault");
                        client = new LUNProvisioningServiceClient(parent_name, port);
                        AddClient(client_key, client);
					}
				}
			}
			catch(Exception ex)
			{
				// Logs the message and then passes the exception on to the caller.
				LogUtility.WriteLog("LUNProvisioningServiceClient.CreateInstance client channel creation thrown an excepion reason = " + ex.Message);
				throw ex;
			}
            LogUtility.WriteLog("exited LUNProvisioningServiceClient.CreateInstance: parent_name=" + parent_name + " port=" + port);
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
                // The dictionary is not cleared, so entries outlive this call and CreateInstance
                // state-checks them if it is called again.
                foreach (KeyValuePair<string, LUNProvisioningServiceClient> item in clientList)
                {
                    if ((item.Value != null) && (item.Value.channel.State == System.ServiceModel.CommunicationState.Opened))
                        item.Value.CloseServiceChannel();
                }
            }
        }
        #endregion
    }
}
