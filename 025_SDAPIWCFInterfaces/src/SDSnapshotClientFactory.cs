/*
 * Returns a snapshot-service client for the v_1_1 contract, reached over net.tcp at the server's
 * name and port. Its SPN is SDAPISnapshotService/<server name>. All reader quotas and the message
 * size are int.MaxValue, with no receive or operation timeout. Creation runs under a static lock
 * and overwrites the static client.
 */
namespace SDAPIWCFInterfaces {
using System;
using System.ServiceModel;
using System.Xml;
using SDAPIWCFInterfaces;

public class SDSnapshotClientFactory
{
    /// <summary>
    /// Only the latest snapshot client is held here; each call reassigns it.
    /// </summary>
    public static SDSnapshot_11.SDSnapshot_v1_1Client client;
    private static object objMutex = new object();
    public static SDSnapshot_11.SDSnapshot_v1_1Client CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            string strEndPointService = System.String.Format("SDAPISnapshotService/{0}", svr.ServerName);
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDSnapshot/v_1_1",svr.ServerName,svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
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
            client = new SDSnapshot_11.SDSnapshot_v1_1Client(tcpBinding, endpointAdd);
            // MaxValue is set after construction through InnerChannel, which governs every call
            // made on this client.
            client.InnerChannel.OperationTimeout = TimeSpan.MaxValue;
            return client;

        }
    }
}
}
