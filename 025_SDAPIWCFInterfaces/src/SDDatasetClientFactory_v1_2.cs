/*
 * Builds a client for version 1.2 of the dataset service over net.tcp. The binding, quotas and
 * timeouts are the same as in the v_10 and v_1_1 dataset factories. Only the v_1_2 URI path and
 * the SDDataset_v1_2Client type are specific here. Creation is serialized by a static lock, and
 * the new client is kept in a static field.
 */
namespace SDAPIWCFInterfaces {
using System;
using System.ServiceModel;
using System.Xml;

public class SDDatasetClientFactory_v1_2
{
    /// <summary>
    /// Replaced on every CreateInstance call.
    /// </summary>
    public static SDAPIWCFInterfaces.SDDataset_12.SDDataset_v1_2Client client;
    private static object objMutex = new object();
    public static SDDataset_12.SDDataset_v1_2Client  CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            string strEndPointService = System.String.Format("SDAPIDatasetService/{0}", svr.ServerName);
            // Host name and port both come from svr; the SPN uses only the server name.
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDDataset/v_1_2",svr.ServerName,svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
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
            
            client = new SDDataset_12.SDDataset_v1_2Client(tcpBinding, endpointAdd);
            client.InnerChannel.OperationTimeout = TimeSpan.MaxValue;
            return client;

        }
    }
}
}
