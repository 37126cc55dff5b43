/*
 * Builds a WCF client without a callback context for one server's SDSnapshot_DR endpoint, under a
 * static lock. It stores the client in the shared static field, replacing any earlier one. Only
 * the receive timeout is lifted, so send, open and close keep the binding defaults, while message
 * size and reader quotas rise to int.MaxValue.
 */
using System.ServiceModel;
using System.Xml;
using SDManagedInterfaces;

namespace SDDRInterfaces {
    public class SDDRSnapshotClientFactory {
        private static object objMutex = new object();

        public static SDSnapshot_DeprecatedClient client = null;

        public static SDSnapshot_DeprecatedClient CreateInstance(SnapDriveServer svr) {
            lock (objMutex) {
                string SPNString = string.Format("SDSnapshot_DR/{0}", svr.ServerName);
                EndpointAddress endPointAddress = new EndpointAddress(new System.Uri(string.Format(@"net.tcp://{0}:{1}/SnapDrive/SDSnapshot_DR", svr.ServerName, svr.PortNo)),
                                                                           EndpointIdentity.CreateSpnIdentity(SPNString),
                                                                           new System.ServiceModel.Channels.AddressHeader[] { });

                System.ServiceModel.NetTcpBinding netBinding = new NetTcpBinding();
                netBinding.ReceiveTimeout = System.TimeSpan.MaxValue;
                netBinding.MaxReceivedMessageSize = int.MaxValue;
                XmlDictionaryReaderQuotas readerQuota = new XmlDictionaryReaderQuotas();
                readerQuota.MaxArrayLength = int.MaxValue;
                readerQuota.MaxBytesPerRead = int.MaxValue;
                readerQuota.MaxDepth = int.MaxValue;
                readerQuota.MaxNameTableCharCount = int.MaxValue;
                readerQuota.MaxStringContentLength = int.MaxValue;
                netBinding.ReaderQuotas = readerQuota;

                client = new SDSnapshot_DeprecatedClient(netBinding, endPointAddress);
                return client;
            }
        }
    }
}
