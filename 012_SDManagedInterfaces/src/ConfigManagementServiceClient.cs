using System;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Callbacks run on WCF's own threads instead of being marshalled to the caller's
    /// synchronization context. This avoids a deadlock when a UI thread waits on a call while the
    /// service calls back.
    /// </summary>
    [CallbackBehavior (UseSynchronizationContext = false)]
    public class ConfigManagementServiceClient : WCFClientChannelBase, IGenericEvent
    {
        public override SDResult Authenticate(string sName, string sPassword)
        {
            return null;
        }
        private InstanceContext context;
        private DuplexChannelFactory<IConfigManagementServiceChannel> channelFactory;
        public IConfigManagementServiceChannel channel;

        private bool bWebServiceVersionInfoChannel;

        /// <summary>
        /// The base constructor has already tried to start SDMgmtSvc locally and SWSvc on the
        /// server before the channel is opened.
        /// </summary>
        public ConfigManagementServiceClient(SnapDriveServer svr) : base(svr) 
        {
            SDResult.CheckSDResult(OpenServiceChannel());
        }
        
        /// <summary>
        /// When true, the endpoint path gets no web-service version suffix.
        /// </summary>
        public ConfigManagementServiceClient ( SnapDriveServer svr, bool bWebServiceVersionInfoChannel) : base(svr)
        {
            this.bWebServiceVersionInfoChannel = bWebServiceVersionInfoChannel;
            SDResult.CheckSDResult(OpenServiceChannel());
        }

        /// <summary>
        /// Service contract for ConfigManagementService
        /// </summary>
        public override SDResult OpenServiceChannel()
        {
            SDResult svrResult = new SDResult();
            try
            {
                // The service's duplex callbacks are dispatched to this object.
                context = new InstanceContext(this);
                // Example: proxy name "P" gives the SPN "ConfigManagementService/P", which is used
                // only on the trusted-domain path.
                string strSpnIdentity = string.Format("ConfigManagementService/{0}", this.server.proxyServer.ProxyName);
                string strServerName = server.ServerName;

                // for IPv6, convert to [ ] within the hostname so that WCF can parse which would be
                // same as a URI
                if (server.IsIPv6Address())
                {
                    strServerName = "[" + server.ServerName + "]";
                }

                NetTcpBinding tcpBinding = new NetTcpBinding();
                // All channel timeouts are unbounded so that long operations are not cut off. The
                // per-call limit is set separately on the channel below.
                tcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
                tcpBinding.SendTimeout = TimeSpan.MaxValue;
                tcpBinding.OpenTimeout = TimeSpan.MaxValue;
                tcpBinding.CloseTimeout = TimeSpan.MaxValue;
                tcpBinding.MaxReceivedMessageSize = int.MaxValue;


                // Reader quotas are raised to the maximum so that large replies are not rejected
                // by the default XML limits.
                XmlDictionaryReaderQuotas quotas = new XmlDictionaryReaderQuotas();
                quotas.MaxArrayLength = int.MaxValue;
                quotas.MaxBytesPerRead = int.MaxValue;
                quotas.MaxDepth = int.MaxValue;
                quotas.MaxNameTableCharCount = int.MaxValue;
                quotas.MaxStringContentLength = int.MaxValue;

                tcpBinding.ReaderQuotas = quotas;

                if (tcpBinding.ReliableSession != null)
                {
                    // we set this to max to enable long duration opereations
                    // 5 mins for backup , 15 mins for connect .etc
                    // do this so that the channel and session are active for the 
                    // process life time
                    tcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                }


                EndpointAddress endpointAdd = null;
                string serviceURI = null;

                // if we are trusted domain , connect using nettcp
                // else connect using 2way SSL/tcp
                if (server.IsTrustedDomain)
                {
                    serviceURI = string.Format("net.tcp://{0}:{1}/SnapDrive/ConfigManagementService{2}",
                                                      strServerName,
                                                      this.server.PortNo,
                                                      bWebServiceVersionInfoChannel ? "" : server.WebServiceVersionToString());

                    // make SC specific URI modifications
                    serviceURI = server.proxyServer.GetModifiedConnectionString(serviceURI, strServerName);

                    LogUtility.WriteLog(serviceURI);

                    endpointAdd = new EndpointAddress(new Uri(serviceURI),
                                                       EndpointIdentity.CreateSpnIdentity(strSpnIdentity));
                }
                else
                {
                    // Outside a trusted domain, message security with a user name and password is
                    // used against the ...UserName endpoint.
                    tcpBinding.Security.Mode = SecurityMode.Message;
                    tcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                    serviceURI = string.Format("net.tcp://{0}:{1}/SnapDrive/ConfigManagementServiceUserName{2}",
                                                      strServerName,
                                                      this.server.PortNo,
                                                      bWebServiceVersionInfoChannel ? "" : server.WebServiceVersionToString());

                    // make SC specific URI modifications
                    serviceURI = server.proxyServer.GetModifiedConnectionString(serviceURI, strServerName);


                    LogUtility.WriteLog(serviceURI);

                    // The service must present an identity matching DNS name "SnapDrive_Service",
                    // or security negotiation fails.
                    endpointAdd = new EndpointAddress(new Uri(serviceURI), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                }

                channelFactory = new DuplexChannelFactory<IConfigManagementServiceChannel>(this, tcpBinding, endpointAdd);
               
                // Credentials must be set before channelFactory.Open(), because WCF makes them
                // read-only once the factory is open.
                if (! server.IsTrustedDomain) // if we are not in a trusted domain set UserName/Password for service connection
                {
                    channelFactory.Credentials.UserName.UserName = server.UserName;
                    channelFactory.Credentials.UserName.Password = server.PassWord;
                    channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
                } 
                
                channelFactory.Open();

                channel = channelFactory.CreateChannel();
                // NoOperationTimeout (int.MaxValue ms) is used instead of TimeSpan.MaxValue, which
                // Mono's channels refuse.
                channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                channel.Open();

                if (this.server.proxyServer.IsSCAndNoDotNet())
                    channel.SetRemoteServer(this.server.ServerName);
            }
            catch (SecurityNegotiationException ex)
            {
                string errorString = string.Format
                    ("CreateDomainChannel " +
                                "SecurityNegotiationException Exception thrown when trying to connect to {0} instance on machine {1}.\n{2}",
                                 ServiceEndPointName.ConfigManagementService
                                                  , this.server.ServerName, ex.Message);
                LogUtility.WriteLog(errorString);
                svrResult = new SDResult(ex);

                // SMCLI apears to be a service or legacy DLL that is not able to freely IPC/talk to another process
                // as a exception has indicated it is not working and SMCLI cannot run locally .. ELSE WHERE 
                // perform normal SSL Channels
                this.server.IsTrustedDomain = false;
            }
            catch (Exception ex)       
            {
                string errorString = string.Format
                    ("Web Service Client channel was unable " +
                                "to connect to the {0} instance on machine {1}.\n{2}",
                                 ServiceEndPointName.ConfigManagementService
                                                  , this.server.ServerName, ex.Message);
                // Other failures leave IsTrustedDomain unchanged.
                svrResult = new SDResult(errorString);
            }
            // A default SDResult means the channel opened.
            return svrResult;
        }

        /// <summary>
        /// Service contract for ConfigManagementService
        /// </summary>
        public override SDResult CloseServiceChannel()
        {
            SDResult svrResult = new SDResult();
            try
            {                       
                // Only an Opened channel is closed; a channel in any other state is left as it is.
                if (this.channel.State == CommunicationState.Opened)
                {
                    // Mono: Close of a duplex channel waits for its receive loop, which the infinite ReceiveTimeout never ends
                    if (Type.GetType("Mono.Runtime") != null) this.channel.Abort(); else this.channel.Close();
      
                }
            }
            catch (Exception ex)
            {
                string strError = string.Format("CloseServiceChannel failed to execute reason = "+ex.Message);
                svrResult = new SDResult(strError);
            }
            return svrResult;
        }
	
	/// <summary>
	/// The callback is accepted and ignored.
	/// </summary>
	public void GenericMethod(string Param1) 
        {
        }
    }
}
