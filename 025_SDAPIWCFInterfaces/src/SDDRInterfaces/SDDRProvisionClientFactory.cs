/*
 * Creates a duplex WCF client for one server's SDProvision_DR endpoint and relays that server's
 * provision notifications to local subscribers as operation tag strings. CreateInstance builds the
 * callback handler, the address with its SPN identity and a binding with lifted time and size
 * limits, all under one static lock. It then stores the client in the shared static field before
 * returning it, so each call replaces the client that other code sees there.
 */
using System.ServiceModel;
using System.Xml;
using SDManagedInterfaces;

namespace SDDRInterfaces 
{
    public class SDDRProvisionClientFactory 
    {
        /// <summary>
        /// Serializes CreateInstance so two threads cannot interleave building a client and
        /// assigning the static field.
        /// </summary>
        private static object objMutex = new object();
        public delegate void delegagteOnConnectStoragesNotify(string Tag);
        
        public class SDProvisionCallbackHander : SDProvision_DeprecatedCallback 
        {
            private delegagteOnConnectStoragesNotify mDelegateOnConnectStoragesNotify;

            public event delegagteOnConnectStoragesNotify eventConnectStoragesNotify 
            {
                // Synchronized makes add and remove lock this handler instance, so concurrent
                // subscribe and unsubscribe calls cannot lose a delegate from the combined list.
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add 
                {
                    mDelegateOnConnectStoragesNotify += value;
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove 
                {
                    mDelegateOnConnectStoragesNotify -= value;
                }
            }

            /// <summary>
            /// WCF calls this on the callback channel; when nothing is subscribed, the notification
            /// is dropped.
            /// </summary>
            public void SDProvisionNotification(SDProvisionNotification request) 
            {
                if (null != mDelegateOnConnectStoragesNotify) 
                {
                    mDelegateOnConnectStoragesNotify(request.OperationTag.ToString());
                }
            }
        }
        public static SDProvision_DeprecatedClient client = null;
        public static SDProvision_DeprecatedClient CreateInstance(SnapDriveServer svr) 
        {
            lock (objMutex) {
                // The duplex client needs this context to dispatch server callbacks; because each
                // call creates a new handler, subscriptions on an earlier client's handler are not
                // carried over.
                InstanceContext instanceContext = new InstanceContext(new SDProvisionCallbackHander());
                string SPNString = string.Format("SDProvision_DR/{0}", svr.ServerName);
                EndpointAddress endPointAddress = new EndpointAddress(new System.Uri(string.Format(@"net.tcp://{0}:{1}/SnapDrive/SDProvision_DR", svr.ServerName, svr.PortNo)),
                                                                           EndpointIdentity.CreateSpnIdentity(SPNString),
                                                                           new System.ServiceModel.Channels.AddressHeader[] { });
                System.ServiceModel.NetTcpBinding netBinding = new NetTcpBinding();
                
                // Setting every timeout to TimeSpan.MaxValue stops WCF from ending long calls or
                // idle connections.
                netBinding.ReceiveTimeout = System.TimeSpan.MaxValue;
                netBinding.SendTimeout = System.TimeSpan.MaxValue;
                netBinding.OpenTimeout = System.TimeSpan.MaxValue;
                netBinding.CloseTimeout = System.TimeSpan.MaxValue;
                netBinding.MaxReceivedMessageSize = int.MaxValue;
                XmlDictionaryReaderQuotas readerQuota = new XmlDictionaryReaderQuotas();
                readerQuota.MaxArrayLength = int.MaxValue;
                readerQuota.MaxBytesPerRead = int.MaxValue;
                readerQuota.MaxDepth = int.MaxValue;
                readerQuota.MaxNameTableCharCount = int.MaxValue;
                readerQuota.MaxStringContentLength = int.MaxValue;
                netBinding.ReaderQuotas = readerQuota;
                if(null != netBinding.ReliableSession)
                {
                    netBinding.ReliableSession.InactivityTimeout = System.TimeSpan.MaxValue;
                }
                client = new SDProvision_DeprecatedClient(instanceContext, netBinding, endPointAddress);
                // Applies the same unlimited per-call limit to both the request and duplex views
                // of the channel.
                client.InnerChannel.OperationTimeout = System.TimeSpan.MaxValue;
                client.InnerChannel.OperationTimeout = System.TimeSpan.MaxValue;
                client.InnerDuplexChannel.OperationTimeout = System.TimeSpan.MaxValue;

                return client;
            }
        }
    }
}
