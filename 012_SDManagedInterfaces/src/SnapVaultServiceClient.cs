/*
 * Client for the SnapVault management service over one duplex net.tcp WCF channel. The constructor
 * opens the channel at once and chooses default binding security with an SPN identity or
 * username/password message security from the server's IsTrustedDomain flag, as the snapshot
 * client does. It subscribes to no events, and its callback handler does nothing. Authenticate
 * returns null, and CloseServiceChannel closes the channel only when it is open.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.IdentityModel.Claims;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;
using System.ServiceModel.Description;

namespace SDManagedInterfaces
{
    /// <summary>
    /// With no ConcurrencyMode set, WCF's default single-threaded callback mode applies; callbacks
    /// still bypass any captured synchronization context.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
	public class SnapVaultServiceClient : WCFClientChannelBase, IGenericEvent
	{
		InstanceContext context;
		DuplexChannelFactory<SnapVaultServiceChannel> ChannelFactory;
				
		public SnapVaultServiceChannel channel;

		public void GenericMethod(String Param1)
		{
		}

		/// <summary>
		/// Returns success, or a result holding a message that names the service and machine;
		/// unlike the snapshot client, the failure is not logged here.
		/// </summary>
		public override SDResult OpenServiceChannel()
		{
			SDResult res = new SDResult();
			try {
				context = new InstanceContext (this);
				
				string sSpn = string.Format("SnapVaultManagementService/{0}",server.proxyServer.ProxyName);
				string serverName = server.ServerName;
				// IPv6 literals are bracketed so they can sit inside the URI before the port.
				if (server.IsIPv6Address()) {
					serverName = "["+server.ServerName+"]";
				}

				NetTcpBinding bindingNoSecurity = new NetTcpBinding();
				
				bindingNoSecurity.ReceiveTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.SendTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.OpenTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.CloseTimeout = TimeSpan.MaxValue;

				bindingNoSecurity.MaxReceivedMessageSize = 2147483647;
					

				// create the reader quotas
				XmlDictionaryReaderQuotas rq = new XmlDictionaryReaderQuotas();
				// set the max array size to just under 2 GB
				rq.MaxArrayLength = 2147483647;
				// set the max bytes per read to just under 2 GB
				rq.MaxBytesPerRead = 2147483647;
				// set max depth to the largest possible value
				rq.MaxDepth = 2147483647;
				// set Max Name Table Char Count to the largest possible value
				rq.MaxNameTableCharCount =  2147483647;
				// set Max String Content Length to 2 GB
				rq.MaxStringContentLength = 2147483647;
		
				// assign the readoer quotas to the binding
				bindingNoSecurity.ReaderQuotas = rq;
				
				string baseAddress=null;
				EndpointAddress ep= null;
				
				// A trusted domain keeps the binding's default security and expects the SPN built
				// above. Otherwise it uses username message security with a fixed DNS identity,
				// and below it turns off service certificate validation.
				if (server.IsTrustedDomain) 
				{
					baseAddress = string.Format(URIConstant.SnapVaultServiceBaseAddress,serverName,
						server.PortNo, server.WebServiceVersionToString());
					baseAddress = server.proxyServer.GetModifiedConnectionString(baseAddress,serverName);
					LogUtility.WriteLog(baseAddress);
					ep= new EndpointAddress(new Uri(baseAddress), EndpointIdentity.CreateSpnIdentity(sSpn));
				}
				else {
					bindingNoSecurity.Security.Mode = SecurityMode.Message;
					bindingNoSecurity.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
					baseAddress = string.Format(URIConstant.SnapVaultServiceBaseAddressUserName,serverName,
						server.PortNo , server.WebServiceVersionToString());
					baseAddress = server.proxyServer.GetModifiedConnectionString(baseAddress,serverName);
					LogUtility.WriteLog(baseAddress);
					ep= new EndpointAddress(new Uri(baseAddress), 
						EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
				}

				if (bindingNoSecurity.ReliableSession != null ) {
					bindingNoSecurity.ReliableSession.InactivityTimeout = System.TimeSpan.MaxValue;
				}

				NetTcpBinding binding = new NetTcpBinding();

				// This object is the callback target, and the credentials go on the factory before
				// it is opened.
				ChannelFactory = new DuplexChannelFactory<SnapVaultServiceChannel>(this,bindingNoSecurity, ep);
				if (!server.IsTrustedDomain) {
					ChannelFactory.Credentials.UserName.UserName = server.UserName;
					ChannelFactory.Credentials.UserName.Password = server.PassWord;
					ChannelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
				}
				
				ChannelFactory.Open();
				
				channel =  ChannelFactory.CreateChannel();
				channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
				((ICommunicationObject)channel).Open();

				if (server.proxyServer.IsSCAndNoDotNet()) {
					channel.SetRemoteServer(server.ServerName);
				}
			}
			catch (Exception e) {
				string debugString = string.Format("Web Service Client channel was unable to connect to the {0} service instance " +
					"on machine {1}.\n{2}" , ServiceEndPointName.SnapVaultManagementService, server.ServerName,e.Message);				
				res = new SDResult(debugString);
			}

			return res;
		}

		/// <summary>
		/// Callers receive null rather than an SDResult.
		/// </summary>
		public override SDResult Authenticate(string sName, string sPassword)
		{
			//Present for Internal use..not used
			return null;
		}

		public override SDResult CloseServiceChannel()
		{
			SDResult ret = new SDResult();
			try {
				// Only an open channel is closed; a channel in any other state is left as it is,
				// and close failures are returned as a result.
				if (channel.State == CommunicationState.Opened)
					((ICommunicationObject)channel).Close();
			}
			catch (Exception e) {
				string debugString = string.Format("CloseServiceChannel failed to execute reason = " 
					+ e.Message);
				ret = new SDResult(debugString);
			}
			return ret;
		}

		/// <summary>
		/// The channel opens during construction, and the open result is passed to CheckSDResult.
		/// </summary>
		public SnapVaultServiceClient(SnapDriveServer svr): base(svr) {
			SDResult.CheckSDResult(OpenServiceChannel());
		}
	}
}
