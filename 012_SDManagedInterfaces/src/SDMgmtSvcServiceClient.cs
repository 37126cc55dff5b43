/*
 * Duplex WCF client for the management service on the local machine. OpenServiceChannel builds a
 * net.tcp binding with maximum timeouts and quotas. It registers this object as the callback
 * target through an InstanceContext and opens a channel, which it exposes through the public
 * channel field. The constructor opens the channel at once and passes the result to
 * SDResult.CheckSDResult. Failures come back as SDResult objects carrying a message rather than as
 * exceptions.
 */
using System;
using System.ServiceModel;
using System.Xml;
using System.Management.Automation;
using System.Management;
using System.ServiceModel.Web;
using System.ServiceProcess;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Turning off the synchronization context lets service callbacks run on WCF threads instead of
    /// being marshaled to the caller's context.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class SDMgmtSvcServiceClient : WCFClientChannelBase, IGenericEvent
    {
        InstanceContext context;
        DuplexChannelFactory<ISDMgmtSvcServiceClientChannel> channelFactory;
        public ISDMgmtSvcServiceClientChannel channel;

        /// <summary>
        /// Callers get null here, not an SDResult, so they must not dereference the return value.
        /// </summary>
        override public SDResult Authenticate(string sName, string sPassword)
        {
            return null;

        }

        public void GenericMethod(string Param1)
        {

        }

        override public SDResult OpenServiceChannel()
        {
            LogUtility.WriteLog("OpenServiceChannel SDmgmtSvcServiceClient ");
            SDResult retValue = new SDResult();

            // The host is fixed to the local machine; only the port comes from the server object.
            string strServer = "localhost";
            string strEndPointAddress;
            try
            {
                context = new InstanceContext(this);

                // The SPN identity is built from the same host name as the address, so both refer
                // to the local host.
                string SPN = string.Format("SDMgmtSvcService/{0}", strServer);
                // The port from server.PortNo goes between the host and the fixed service path.
                strEndPointAddress = string.Format("net.tcp://{0}:{1}/SnapDrive/SC/SDMgmtSvcService",
                     strServer,
                     server.PortNo);
                LogUtility.WriteLog(strEndPointAddress);

                EndpointAddress endPointAddress = new EndpointAddress(new Uri(strEndPointAddress),
                EndpointIdentity.CreateSpnIdentity(SPN));

                NetTcpBinding netTcpBinding = new NetTcpBinding();
                // Maximum timeouts and quotas stop long-running operations and large replies from
                // being cut off by the default limits.
                netTcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
                netTcpBinding.SendTimeout = TimeSpan.MaxValue;
                netTcpBinding.OpenTimeout = TimeSpan.MaxValue;
                netTcpBinding.CloseTimeout = TimeSpan.MaxValue;
                netTcpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                XmlDictionaryReaderQuotas dicReaderQuotas = new XmlDictionaryReaderQuotas();
                dicReaderQuotas.MaxArrayLength = Int32.MaxValue;
                dicReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                dicReaderQuotas.MaxDepth = Int32.MaxValue;
                dicReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                dicReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                netTcpBinding.ReaderQuotas = dicReaderQuotas;

                // Guarded so that the inactivity timeout is set only when the binding exposes
                // reliable-session settings.
                if (netTcpBinding.ReliableSession != null)
                {
                    netTcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                }

                // Passing this as the callback instance routes the service's callbacks to this
                // object.
                channelFactory = new DuplexChannelFactory<ISDMgmtSvcServiceClientChannel>(
                    this,
                    netTcpBinding,
                    endPointAddress);
                // Order used here: open the factory, create the channel, set its per-call timeout,
                // then open the channel itself.
                channelFactory.Open();
                channel = channelFactory.CreateChannel();
                channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                channel.Open();
            }
            catch (Exception ex)
            {
                // On failure the returned result carries this message, and the channel and factory
                // fields can be left partly set.
                string strMessage = string.Format("Web Service Client channel was unable to connect to the {0} instance " +
                                 "on machine {1}.\n{2}",
                                 ServiceEndPointName.SDMgmtSvcService,
                                 strServer, ex.Message);

                retValue = new SDResult(strMessage);
            }

            return retValue;
        }

        override public SDResult CloseServiceChannel()
        {
            SDResult retValue = new SDResult();

            try
            {

                // Close is called only on an open channel; a channel in any other state is left as
                // it is.
                if (channel.State == CommunicationState.Opened)
                    channel.Close();
            }
            catch (Exception ex)
            {
                string strMessage = string.Format("CloseServiceChannel failed to execute reason = " + ex.Message);
                retValue = new SDResult(strMessage);
            }

            return retValue;
        }

        #region constructors

        public SDMgmtSvcServiceClient(SnapDriveServer svr)
            : base(svr,true)
        {
            // The outcome of the immediate open is handed to SDResult.CheckSDResult, so a failed
            // connection is handled while the object is being built.
            SDResult.CheckSDResult(OpenServiceChannel());
        }
        #endregion  constructors

    }
}
