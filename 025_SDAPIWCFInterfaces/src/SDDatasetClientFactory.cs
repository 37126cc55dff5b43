/*
 * Produces a dataset-service client for the v_10 contract. It targets net.tcp on the server's name
 * and port, with an SPN identity of SDAPIDatasetService/<server name>. Quotas are opened to
 * int.MaxValue and timeouts to TimeSpan.MaxValue. A static lock guards the assignment of the
 * shared static client.
 */
namespace SDAPIWCFInterfaces {
using System;
using System.ServiceModel;
using System.Xml;

public class SDDatasetClientFactory
{
    /// <summary>
    /// Last client created; each call reassigns it inside the lock.
    /// </summary>
    public static SDAPIWCFInterfaces.SDDataset_10.SDDataset_v10Client client;
    private static object objMutex = new object();
    public static SDDataset_10.SDDataset_v10Client  CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            string strEndPointService = System.String.Format("SDAPIDatasetService/{0}", svr.ServerName);
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDDataset/v_10",svr.ServerName,svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
            NetTcpBinding tcpBinding = new NetTcpBinding();
           
            tcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
            // 2147483647 equals int.MaxValue, matching the reader quotas below so that large
            // replies are not rejected at either layer.
            tcpBinding.MaxReceivedMessageSize =    2147483647;
            XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
            readerQuotas.MaxArrayLength = int.MaxValue;
            readerQuotas.MaxBytesPerRead = int.MaxValue;
            readerQuotas.MaxDepth = int.MaxValue;
            readerQuotas.MaxNameTableCharCount = int.MaxValue;
            readerQuotas.MaxStringContentLength = int.MaxValue;
            tcpBinding.ReaderQuotas = readerQuotas;
            
            client = new SDDataset_10.SDDataset_v10Client(tcpBinding, endpointAdd);
            client.InnerChannel.OperationTimeout = TimeSpan.MaxValue;
            return client;

        }
    }
}
}
