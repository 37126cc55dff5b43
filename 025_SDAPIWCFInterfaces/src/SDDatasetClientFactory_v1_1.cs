/*
 * Creates a dataset-service client for the v_1_1 contract. It uses the same SPN,
 * SDAPIDatasetService/<server name>, as the v_10 and v_1_2 factories; only the URI path and the
 * generated client type differ. Size limits are unbounded and so are the timeouts. Each call runs
 * under a static lock and replaces the static client.
 */
namespace SDAPIWCFInterfaces {
using System;
using System.ServiceModel;
using System.Xml;
using SDAPIWCFInterfaces;

public class SDDatasetClientFactory_v1_1
{
    /// <summary>
    /// The static client is separate from the other dataset factories' fields, so clients for
    /// different versions do not overwrite each other.
    /// </summary>
    public static SDDataset_11.SDDataset_v1_1Client client;
    private static object objMutex = new object();
    public static SDDataset_11.SDDataset_v1_1Client  CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            string strEndPointService = System.String.Format("SDAPIDatasetService/{0}", svr.ServerName);
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDDataset/v_1_1",svr.ServerName,svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
            NetTcpBinding tcpBinding = new NetTcpBinding();
            tcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
            tcpBinding.MaxReceivedMessageSize =    2147483647;
            XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
            readerQuotas.MaxArrayLength = int.MaxValue;
            readerQuotas.MaxBytesPerRead = int.MaxValue;
            readerQuotas.MaxDepth = int.MaxValue;
            readerQuotas.MaxNameTableCharCount = int.MaxValue;
            readerQuotas.MaxStringContentLength = int.MaxValue;
            tcpBinding.ReaderQuotas = readerQuotas;
            client = new SDDataset_11.SDDataset_v1_1Client(tcpBinding, endpointAdd);
            // With MaxValue, a call on this channel waits indefinitely for the server's reply.
            client.InnerChannel.OperationTimeout = TimeSpan.MaxValue;
            return client;
        }
    }
}
}
