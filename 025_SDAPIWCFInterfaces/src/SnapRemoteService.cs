/*
 * Connects to the remote-replication service over duplex net.tcp and passes the server's
 * relationship-status notifications on to an event. There is one factory and handler pair for each
 * contract version, v_10 and v_1_3. Each factory wraps a new handler in an InstanceContext, opens
 * all size and reader quotas to int.MaxValue, and stores the client in a static field under a
 * lock. Unlike the other factories, the per-call timeout comes from a registry value in seconds.
 */
namespace SDAPIWCFInterfaces {
using System;
using System.ServiceModel;
using System.Xml;

/// <summary>
/// Receives notifications the server sends on the v10 duplex contract and hands only the
/// relationship status, not the whole request, to subscribers of eventSnapMirrorResyncNotify.
/// </summary>
public class SDSnapRemoteCallbackHander : SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10Callback
{
    public event delegagteOnSnapMirrorResyncNotify eventSnapMirrorResyncNotify;
    public void SDSnapmirrorNotification(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorNotification request)
    {
        // With no subscriber, the notification is simply dropped instead of raising a
        // NullReferenceException.
        if (eventSnapMirrorResyncNotify != null)
        {
            this.eventSnapMirrorResyncNotify(request.SnapMirrorRelationshipStatus);
        }
        return;
    }
}
/// <summary>
/// Does the same relaying as the v10 handler, but implements the v1_3 callback contract so the v1_3
/// client can accept it.
/// </summary>
public class SDSnapRemoteCallbackHander_v1_3 : SDAPIWCFInterfaces.SDSnapRemote_13.SDSnapRemote_v1_3Callback
{
    public event delegagteOnSnapMirrorResyncNotify eventSnapMirrorResyncNotify;
    public void SDSnapmirrorNotification(SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapmirrorNotification request)
    {
        if (eventSnapMirrorResyncNotify != null)
        {
            this.eventSnapMirrorResyncNotify(request.SnapMirrorRelationshipStatus);
        }
        return;
    }
}

public class SDSnapRemoteClientFactory
{
    public static SDAPIWCFInterfaces.SDSnapRemote_10.SDSnapRemote_v10Client client;
    private static object objMutex = new object();
    public static SDSnapRemote_10.SDSnapRemote_v10Client CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            // A new handler is made for each call, so each client has its own callback target; the
            // InstanceContext is what lets the duplex client accept calls from the server.
            InstanceContext context = new InstanceContext(new SDSnapRemoteCallbackHander());
            string strEndPointService = System.String.Format("SDAPISnapRemoteService/{0}", svr.ServerName);
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_10", svr.ServerName, svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
            NetTcpBinding tcpBinding = new NetTcpBinding();
            tcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
            tcpBinding.MaxReceivedMessageSize = 2147483647;
            XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
            readerQuotas.MaxArrayLength = int.MaxValue;
            readerQuotas.MaxBytesPerRead = int.MaxValue;
            readerQuotas.MaxDepth = int.MaxValue;
            readerQuotas.MaxNameTableCharCount = int.MaxValue;
            readerQuotas.MaxStringContentLength = int.MaxValue;
            tcpBinding.ReaderQuotas = readerQuotas;
            client = new SDSnapRemote_10.SDSnapRemote_v10Client(context, tcpBinding, endpointAdd);
            // Default for the registry read below: 31 * 60 = 1860 seconds.
            int iDefaultSnapMirrorBreakRetryVal = 31*60;//31 min
            // The result is unboxed directly to int, so the value has to come back as a boxed int;
            // any other type throws InvalidCastException here.
            int iSnapMirrorRetv = (int)SDManagedInterfaces.SnapDriveRegistryManager.objReadParametersValue(SDManagedInterfaces.RegistryConstants.dwSnapMirrorBreakRetry, (object)iDefaultSnapMirrorBreakRetryVal);//sec wait here for snapmirror break to complete
            // The value is in seconds: with the 1860 default, TimeSpan(0,0,0,1860) limits each
            // call on this channel to 31 minutes.
            client.InnerChannel.OperationTimeout = new TimeSpan(0, 0, 0,iSnapMirrorRetv);
            return client;
        }
    }
}
public class SDSnapRemoteClientFactory_v1_3
{
    public static SDAPIWCFInterfaces.SDSnapRemote_13.SDSnapRemote_v1_3Client client;
    private static object objMutex = new object();
    public static SDSnapRemote_13.SDSnapRemote_v1_3Client CreateInstance(SDManagedInterfaces.SnapDriveServer svr)
    {
        lock(objMutex){
            // Uses the v1_3 handler; apart from that and the v_1_3 path, the setup matches the v10
            // factory.
            InstanceContext context = new InstanceContext(new SDSnapRemoteCallbackHander_v1_3());
            string strEndPointService = System.String.Format("SDAPISnapRemoteService/{0}", svr.ServerName);
            EndpointAddress endpointAdd = new EndpointAddress(new Uri(System.String.Format("net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_1_3", svr.ServerName, svr.PortNo)),EndpointIdentity.CreateSpnIdentity(strEndPointService));
            NetTcpBinding tcpBinding = new NetTcpBinding();
            tcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
            tcpBinding.MaxReceivedMessageSize = 2147483647;
            XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
            readerQuotas.MaxArrayLength = int.MaxValue;
            readerQuotas.MaxBytesPerRead = int.MaxValue;
            readerQuotas.MaxDepth = int.MaxValue;
            readerQuotas.MaxNameTableCharCount = int.MaxValue;
            readerQuotas.MaxStringContentLength = int.MaxValue;
            tcpBinding.ReaderQuotas = readerQuotas;
            client = new SDSnapRemote_13.SDSnapRemote_v1_3Client(context, tcpBinding, endpointAdd);
            int iDefaultSnapMirrorBreakRetryVal = 31*60;//31 min
            int iSnapMirrorRetv = (int)SDManagedInterfaces.SnapDriveRegistryManager.objReadParametersValue(SDManagedInterfaces.RegistryConstants.dwSnapMirrorBreakRetry, (object)iDefaultSnapMirrorBreakRetryVal);//sec wait here for snapmirror break to complete
            // This uses the same registry-driven limit as the v10 factory, so both versions wait
            // the same length of time.
            client.InnerChannel.OperationTimeout = new TimeSpan(0,0,0,iSnapMirrorRetv);
            return client;
        }
    }
}

}
