/*
 * Builds an admin-service client for one server over net.tcp. The binding lifts message-size and
 * reader quotas to int.MaxValue and removes both the receive and the per-call timeout. A static
 * lock serializes creation, and each call stores its new client in the shared static field before
 * returning it.
 */
namespace SDAPIWCFInterfaces {
using System;
using System.ServiceModel;
using System.Xml;

public class SDAdminClientFactory
{
    /// <summary>
    /// Holds only the client from the most recent CreateInstance call; every call replaces it, so
    /// earlier callers keep their own reference.
    /// </summary>
    public static SDAPIWCFInterfaces.SDAdmin_10.SDAdmin_v10Client client;
    private static object objMutex = new object();
    public static SDAdmin_10.SDAdmin_v10Client  CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            string strEndPointService = System.String.Format("SDAPIAdminService/{0}", svr.ServerName);
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDAdmin/v_10",svr.ServerName,svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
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
            
            client = new SDAdmin_10.SDAdmin_v10Client(tcpBinding, endpointAdd);
            client.InnerChannel.OperationTimeout = TimeSpan.MaxValue;
            return client;

        }
    }
}
}
