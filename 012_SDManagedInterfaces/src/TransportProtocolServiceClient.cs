using System;
using System.ServiceModel;
using System.Xml;

namespace SDManagedInterfaces
{
        /// <summary>
        /// This is the duplex WCF client of the transport protocol service. It receives callbacks
        /// from the service and derives from WCFClientChannelBase, which manages the channel to the server.
        /// </summary>
        [CallbackBehavior(UseSynchronizationContext = false)]
        public class TransportProtocolServiceClient : WCFClientChannelBase, IGenericEvent
        {
            InstanceContext context = null;
            DuplexChannelFactory<SDManagedInterfaces.ITransportProtocolServiceChannel> channelFactory;

            public SDManagedInterfaces.ITransportProtocolServiceChannel channel = null;
            public SDManagedInterfaces.ITransportProtocolServiceChannel channelTransportProtocol = null;
            /// <summary>
            /// This is an overridden method which is a dummy function. It is not needed for this implementation.
            /// We perform security validations at the WCF binding level.
            /// </summary>
            /// <param name="sName"></param>
            /// <param name="sPassword"></param>
            /// <returns></returns>
            public override SDResult Authenticate(string sName, string sPassword)
            {
                // Always returns null.
                return null;
            }

            /// <summary>
            /// This is a dummy function. It is not needed for this implementation.
            /// </summary>
            /// <param name="Param1"></param>
            public void GenericMethod(string Param1)
            {

            }

            /// <summary>
            /// This method is overridden from the base class. Here we open a new WCF based service channel using 
            /// the appropriate server credentials and security mechanisms.
            /// </summary>
            /// <returns></returns>
            public override SDResult OpenServiceChannel()
            {
                SDResult sdResult = new SDResult();
                try
                {
                    // Wraps this object so that service callbacks are delivered to its
                    // IGenericEvent methods.
                    context = new InstanceContext(this);
                    

                    // SPN identity, used only on the trusted-domain path below.
                    string FQServerName = string.Format("TransportProtocolService/{0}", base.server.proxyServer.ProxyName);

                    string IPssStr = server.ServerName;
                    // IPv6 literals must be bracketed inside a URI, so ::1 becomes [::1].
                    if (server.IsIPv6Address())
                        IPssStr = "[" + server.ServerName + "]";

                    NetTcpBinding tcpBinding = new NetTcpBinding();
                    // MaxValue timeouts keep idle or long-running channels from timing out.
                    tcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
                    tcpBinding.SendTimeout = TimeSpan.MaxValue;
                    tcpBinding.OpenTimeout = TimeSpan.MaxValue;
                    tcpBinding.CloseTimeout = TimeSpan.MaxValue;
                    // 2147483647 is int.MaxValue, the largest size this property accepts.
                    tcpBinding.MaxReceivedMessageSize = 2147483647;
                    XmlDictionaryReaderQuotas q = new XmlDictionaryReaderQuotas();
                    q.MaxArrayLength = int.MaxValue;
                    q.MaxBytesPerRead = int.MaxValue;
                    q.MaxDepth = int.MaxValue;
                    q.MaxNameTableCharCount = int.MaxValue;
                    q.MaxStringContentLength = int.MaxValue;
                    tcpBinding.ReaderQuotas = q;
                    string networkTcpStr = null;
                    EndpointAddress tcpAddress = null;

                    // Trusted domain: the binding keeps NetTcpBinding's default transport security
                    // with Windows credentials, and the endpoint is verified by SPN.
                    if (server.IsTrustedDomain)
                    {
                        
                        networkTcpStr = string.Format(
                            "net.tcp://{0}:{1}/SnapDrive/" + "TransportProtocolService"
                            + "{2}",
                            IPssStr,
                            server.PortNo,
                            server.WebServiceVersionToString());
                        networkTcpStr = server.proxyServer.GetModifiedConnectionString(networkTcpStr, IPssStr);
                        LogUtility.WriteLog(networkTcpStr);
                        tcpAddress = new EndpointAddress(new Uri(networkTcpStr), EndpointIdentity.CreateSpnIdentity(FQServerName));
                    }
                    else
                    {
                        // Otherwise message security with user name credentials is used. The
                        // "UserName" suffix in the address selects a separate service endpoint.
                        tcpBinding.Security.Mode = SecurityMode.Message;
                        tcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                        networkTcpStr = string.Format(
                            "net.tcp://{0}:{1}/SnapDrive/" + "TransportProtocolService" + "UserName" 
                            + "{2}",
                            IPssStr,
                            server.PortNo,
                            server.WebServiceVersionToString());
                        networkTcpStr = server.proxyServer.GetModifiedConnectionString(networkTcpStr, IPssStr);
                        LogUtility.WriteLog(networkTcpStr);
                        // CR : SnapDrive_Service hardcode SPN string. This is a problem when the user is using a different certificate rather than
                        // the default one created at the time of installation.
                        // the server and client have to resolve to the same SPN for this to work properly hence the following line without SNAPDRIVE_SVC_HOST.
                        tcpAddress = new EndpointAddress(new Uri(networkTcpStr), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                    }

                    // Only takes effect if a reliable session is enabled on the binding.
                    if (tcpBinding.ReliableSession != null)
                    {
                        tcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                    }
                    
                    NetTcpBinding ntcpAdhocBindingObject = new NetTcpBinding();
                    // Passing this makes the client itself the callback target for the duplex
                    // channel.
                    channelFactory = new DuplexChannelFactory<ITransportProtocolServiceChannel>(this, tcpBinding, tcpAddress);
                    
                    if (!server.IsTrustedDomain)
                    {

                        // Credentials must be set before channelFactory.Open(), because the
                        // factory's credentials cannot be changed once it is opened.
                        channelFactory.Credentials.UserName.UserName = base.server.UserName;
                        channelFactory.Credentials.UserName.Password = base.server.PassWord;
                        channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
                    }
                    

                    channelFactory.Open();
                    channel = channelFactory.CreateChannel();
                    channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                    ((ICommunicationObject)channel).Open();
                    

                    
                    // The remote server name is pushed to the service only when IsSCAndNoDotNet is
                    // true.
                    if (server.proxyServer.IsSCAndNoDotNet())
                    {
                        channel.SetRemoteServer(server.ServerName);
                    }

                }

                catch (Exception ex)
                {
                    // Connection failures are returned as an error SDResult instead of being
                    // thrown.
                    string strErrorMessage = string.Format("Web Service Client channel was unable to connect to the {0} instance on machine {1}.\n{2}",
                                        ServiceEndPointName.TransportProtocolService, server.proxyServer.ProxyName, ex.Message);
                    sdResult = new SDResult(strErrorMessage);
                }

                return sdResult;
            }

            /// <summary>
            /// This is an overridden method where the service channel is closed. We basically close the open channel here.
            /// </summary>
            /// <returns></returns>
            public override SDResult CloseServiceChannel()
            {
                SDResult SDResult = new SDResult();
                try
                {
                    // Only an opened channel is closed. If opening failed before channel was
                    // assigned, it is null, and the resulting exception is returned as an error
                    // result.
                    if (channel.State == CommunicationState.Opened)
                    {
                        ((ICommunicationObject)channel).Close();
                    }
                }

                catch (Exception ex)
                {
                    string errorMessage = string.Format("CloseServiceChannel failed to execute reason = " + ex.Message);

                    SDResult = new SDResult(errorMessage);
                }
                return SDResult;
            }

            /// <summary>
            /// This constructor instantiates the object and calls the required base constructor as there might
            /// be some initialization involved.
            /// </summary>
            /// <param name="svr"></param>
            public TransportProtocolServiceClient(SnapDriveServer svr)
                : base(svr)
            {
                // Construction immediately attempts the connection and passes the result to
                // CheckSDResult.
                SDResult.CheckSDResult(OpenServiceChannel());

            }

        }
    
}
