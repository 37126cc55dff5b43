/*
 * Creates a clone-split service client for a given server. It uses the same net.tcp setup as the
 * other factories: an SPN identity built from the server name, every size and reader quota at
 * int.MaxValue, and no receive or operation timeout. Creation happens under a static lock, and the
 * result is also stored in a static field.
 */
namespace SDAPIWCFInterfaces {
using System;
using System.ServiceModel;
using System.Xml;

public class SDCloneSplitClientFactory
{
    /// <summary>
    /// Overwritten by each call, so it always refers to the last client that was built.
    /// </summary>
    public static SDCloneSplit_v10Client client;
    private static object objMutex = new object();
    public static SDCloneSplit_v10Client CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            string strEndPointService = System.String.Format("SDAPICloneService/{0}", svr.ServerName);
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDCloneSplit/v_10",svr.ServerName,svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
            NetTcpBinding tcpBinding = new NetTcpBinding();
            // TimeSpan.MaxValue as ReceiveTimeout keeps an idle session from being dropped for
            // inactivity.
            tcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
            tcpBinding.MaxReceivedMessageSize =    2147483647;
            XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
            readerQuotas.MaxArrayLength = int.MaxValue;
            readerQuotas.MaxBytesPerRead = int.MaxValue;
            readerQuotas.MaxDepth = int.MaxValue;
            readerQuotas.MaxNameTableCharCount = int.MaxValue;
            readerQuotas.MaxStringContentLength = int.MaxValue;
            tcpBinding.ReaderQuotas = readerQuotas;
            
            client = new SDCloneSplit_v10Client(tcpBinding, endpointAdd);
            client.InnerChannel.OperationTimeout = TimeSpan.MaxValue;
            return client;
        }
    }
}
}
