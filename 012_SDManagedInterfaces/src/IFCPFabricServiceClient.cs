/*
 * Opens a duplex WCF net.tcp channel to a server's FCP management service and uses this object as
 * the callback target. The constructor opens the channel immediately. The endpoint path, identity
 * and security depend on whether the server is in a trusted domain. Open and close errors are
 * caught and returned as an SDResult rather than thrown. The channel field links
 * OpenServiceChannel to CloseServiceChannel.
 */
using System.ServiceModel;
using System.ServiceModel.Security;
using System;
using System.Xml;


namespace SDManagedInterfaces
{
	/// <summary>
	/// Callbacks from the service are not marshalled onto the caller's synchronization context.
	/// </summary>
	[CallbackBehaviorAttribute(UseSynchronizationContext = false)]
	public class IFCPFabricServiceClient : WCFClientChannelBase, IGenericEvent
	{
		System.ServiceModel.InstanceContext context;

		System.ServiceModel.DuplexChannelFactory<IFCPFabricServiceChannel> ChannelFactory;
		public IFCPFabricServiceChannel channel;

		public override SDResult Authenticate(string sName, string sPassword)
		{
			return null;
		}

		public void GenericMethod(string Param1)
		{
		}

		public override SDResult OpenServiceChannel()
		{
			SDResult sdError = new SDResult();
			try
			{
				// Wrapping this instance lets the service's callback messages reach this object.
				context = new InstanceContext(this);
				string strEndPointIdentity = string.Format("FCPManagementService/{0}", server.proxyServer.ProxyName);
				string connectServer = server.ServerName;
				// An IPv6 literal must be bracketed to be a valid URI host, so fe80::1 becomes
				// [fe80::1].
				if (server.IsIPv6Address() == true)
					connectServer = "[" + server.ServerName + "]";
				NetTcpBinding binding = new NetTcpBinding();

				// Every timeout and size quota is raised to its maximum, so long calls and large
				// messages are not cut off by binding limits; 2147483647 equals Int32.MaxValue.
				binding.ReceiveTimeout = TimeSpan.MaxValue;
				binding.SendTimeout = TimeSpan.MaxValue;
				binding.OpenTimeout = TimeSpan.MaxValue;
				binding.CloseTimeout = TimeSpan.MaxValue;
				binding.MaxReceivedMessageSize = 2147483647;
				XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
				readerQuotas.MaxArrayLength = Int32.MaxValue;
				readerQuotas.MaxBytesPerRead = Int32.MaxValue;
				readerQuotas.MaxDepth = Int32.MaxValue;
				readerQuotas.MaxNameTableCharCount = Int32.MaxValue;
				readerQuotas.MaxStringContentLength = Int32.MaxValue;
				binding.ReaderQuotas = readerQuotas;

				string serviceUrl = null;
				EndpointAddress endPointAddress = null;

				if (server.IsTrustedDomain)
				{
					// Trusted domains keep the binding's default security and identify the service
					// by an SPN built from the proxy name.
					serviceUrl = string.Format("net.tcp://{0}:{1}/SnapDrive/FCPManagementService{2}", connectServer, server.PortNo, server.WebServiceVersionToString());
					serviceUrl = server.proxyServer.GetModifiedConnectionString(serviceUrl, connectServer);
					LogUtility.WriteLog(serviceUrl);
					endPointAddress = new EndpointAddress(new Uri(serviceUrl), EndpointIdentity.CreateSpnIdentity(strEndPointIdentity));
				}
				else
				{
					// Outside a trusted domain, message security with user name credentials is
					// used against a separate UserName endpoint with a DNS identity.
					binding.Security.Mode = SecurityMode.Message;
					binding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;

					serviceUrl = string.Format("net.tcp://{0}:{1}/SnapDrive/FCPManagementServiceUserName{2}", connectServer, server.PortNo, server.WebServiceVersionToString());
					serviceUrl = server.proxyServer.GetModifiedConnectionString(serviceUrl, connectServer);
					LogUtility.WriteLog(serviceUrl);
					endPointAddress = new EndpointAddress(new Uri(serviceUrl), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
				}

				if (binding.ReliableSession != null)
				{
					binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
				}

				ChannelFactory = new DuplexChannelFactory<IFCPFabricServiceChannel>(this, binding, endPointAddress);

				if (!server.IsTrustedDomain)
				{
					ChannelFactory.Credentials.UserName.UserName = server.UserName;
					ChannelFactory.Credentials.UserName.Password = server.PassWord;
					ChannelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
					
				}
				// The factory is opened before it creates the channel, and the channel is then
				// opened explicitly.
				ChannelFactory.Open();
				channel = ChannelFactory.CreateChannel();
				channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
				channel.Open();
				if (server.proxyServer.IsSCAndNoDotNet())
				{
					channel.SetRemoteServer(server.ServerName);
				}
			}
			catch (Exception exception)
			{
				// Any failure in the steps above ends up here, and the message names the service,
				// the machine and the cause.
				string sErrMsg = string.Format("Web Service Client channel was unable to connect to the {0} service instance on machine {1}.\n{2}", ServiceEndPointName.FCPManagementService, server.ServerName, exception.Message);
				sdError = new SDResult(sErrMsg);
			}

			return sdError;
		}

		public override SDResult CloseServiceChannel()
		{
			SDResult sdError = new SDResult();
			try
			{
				// Only an opened channel is closed. If the channel was never assigned, the
				// resulting exception is caught and returned as an error.
				if (channel.State == CommunicationState.Opened)
					channel.Close();
			}
			catch (Exception Ex)
			{
				string sError = string.Format("CloseServiceChannel failed to execute reason = " + Ex.Message);
				sdError = new SDResult(sError);
			}
			return sdError;
		}
		public IFCPFabricServiceClient(SnapDriveServer svr)
			: base(svr)
		{
			SDResult.CheckSDResult(OpenServiceChannel());
		}
	}
}
