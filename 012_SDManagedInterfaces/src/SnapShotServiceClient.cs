/*
 * Client for the snapshot management service and its space-reservation service, both duplex WCF
 * channels over net.tcp whose callbacks arrive on this object. The constructor opens both channels
 * through CreateDomainChannel, then subscribes the main channel to events. CreateDomainChannel
 * picks default binding security with an SPN identity, or username/password message security, from
 * the server's IsTrustedDomain flag. Authenticate can afterwards rebuild both channels against the
 * certificate endpoint when not in a domain, and CloseServiceChannel unsubscribes and closes the
 * main channel. Progress callbacks from the service are passed on through snapProgressEvent.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Management;
using System.IdentityModel.Claims;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel.Security;

namespace SDManagedInterfaces
{
	/// <summary>
	/// Callbacks run on WCF threads rather than a captured synchronization context. Reentrant lets
	/// a callback arrive while this object is making an outgoing call, so snapProgressEvent
	/// handlers may run on a non-UI thread.
	/// </summary>
	[CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode=ConcurrencyMode.Reentrant)]
	public class SnapShotServiceClient : WCFClientChannelBase, ISnapShotManagementServiceEvent, IGenericEvent
	{
		/// <summary>
		/// Callback instance context; the factories below are given this object directly as the
		/// callback target.
		/// </summary>
		InstanceContext context;
		//for normal DDW
		DuplexChannelFactory<ISnapShotManagementServiceChannel> duplexChannelFactory;
		
		/// <summary>
		/// Main snapshot channel; set by CreateDomainChannel and again by Authenticate, and closed
		/// by CloseServiceChannel.
		/// </summary>
		public ISnapShotManagementServiceChannel channel;
		
		//for Space Reservations
		DuplexChannelFactory<ISpaceReservationChannel> SpaceReservationFactory;
		public ISpaceReservationChannel channelspaceReservation;

		/// <summary>
		/// Raised from the service's progress callback on the callback thread.
		/// </summary>
		public event SnapOpProgress snapProgressEvent;

		public void GenericMethod(String Param1)
		{	
		}

		/// <summary>
		/// Forwards the service's progress callback to attached handlers; with none attached, the
		/// notification is dropped.
		/// </summary>
		public void SnapShotProgressEvent(string strSnapName, string szMachineName, M_EPROGTYPE eProgress)
		{
			
			if (snapProgressEvent != null)
				snapProgressEvent(strSnapName,szMachineName, eProgress);
			
		}
		/// <summary>
		/// Ready notifications are accepted and ignored.
		/// </summary>
		public void SnapShotReadyEvent(SnapShotDriveInput pDriveInfo, string strSnapName, string szMachineName)
		{
		
		}
		/// <summary>
		/// Returns a success SDResult, or one wrapping the exception. A failure after the first
		/// channel opened leaves that channel open without a space-reservation channel.
		/// </summary>
		private SDResult CreateDomainChannel() {
			SDResult res = new SDResult();

			LogUtility.WriteLog("CreateDomainChannel for Snapshot Service called now");
			
			try 
			{
				context = new InstanceContext (this);
				// The SPN used as the trusted-domain identity is built from the proxy name, not
				// from the target server name.
				string sSpn = string.Format("SnapShotManagementService/{0}",server.proxyServer.ProxyName);
				string serverName = server.ServerName;
				// IPv6 literals must be bracketed inside a URI, so fe80::1 becomes [fe80::1]
				// before the port is added.
				if (server.IsIPv6Address()) {
					serverName = "["+server.ServerName+"]";
				}

				NetTcpBinding bindingNoSecurity = new NetTcpBinding();
				
				// All four timeouts are unbounded, so a peer that stops responding blocks open,
				// send or close instead of timing out.
				bindingNoSecurity.ReceiveTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.SendTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.OpenTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.CloseTimeout = TimeSpan.MaxValue;
				// 2GB
				bindingNoSecurity.MaxReceivedMessageSize = 2147483647;
				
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
				bindingNoSecurity.ReaderQuotas = rq;

				string baseAddress=null;
				EndpointAddress ep= null;
				if (server.IsTrustedDomain) 
				{
					baseAddress = string.Format(URIConstant.SnapShotServiceBaseAddress,serverName,
						server.PortNo, server.WebServiceVersionToString());
					baseAddress = server.proxyServer.GetModifiedConnectionString(baseAddress,serverName);
					LogUtility.WriteLog(baseAddress);
					ep= new EndpointAddress(new Uri(baseAddress), EndpointIdentity.CreateSpnIdentity(sSpn));
				}
				else {
					//Non Domain PWD UN based 
					bindingNoSecurity.Security.Mode = SecurityMode.Message;
					// The username and password themselves are put on each factory after it is
					// built, together with turning off service certificate validation.
					bindingNoSecurity.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
					baseAddress = string.Format(URIConstant.SnapShotServiceBaseAddressUserName,serverName,
						server.PortNo , server.WebServiceVersionToString());
					baseAddress = server.proxyServer.GetModifiedConnectionString(baseAddress,serverName);
					LogUtility.WriteLog(baseAddress);
					ep= new EndpointAddress(new Uri(baseAddress), 
						EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));	
				}
				if (bindingNoSecurity.ReliableSession != null ) {
					bindingNoSecurity.ReliableSession.InactivityTimeout = System.TimeSpan.MaxValue;
				}
				// Both factories take this object as callback target and share one binding and one
				// endpoint address, so both contracts are reached at the same URI.
				duplexChannelFactory = new DuplexChannelFactory<ISnapShotManagementServiceChannel>(this,bindingNoSecurity, ep);
				if (!server.IsTrustedDomain) {
					duplexChannelFactory.Credentials.UserName.UserName = server.UserName;
					duplexChannelFactory.Credentials.UserName.Password = server.PassWord;
					duplexChannelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
				}
				
				// The channel is opened explicitly so that connection and security failures
				// surface here rather than on the first service call.
				duplexChannelFactory.Open();
				channel =  duplexChannelFactory.CreateChannel();

				channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;

				((ICommunicationObject)channel).Open();

				// When the proxy reports IsSCAndNoDotNet, the channel is told the target
				// ServerName right after opening.
				if (server.proxyServer.IsSCAndNoDotNet()) {
					channel.SetRemoteServer(server.ServerName);
				}

				// The space-reservation factory repeats the same credential setup as the main
				// factory.
				SpaceReservationFactory = new DuplexChannelFactory<ISpaceReservationChannel>(this,bindingNoSecurity, ep);
				if (!server.IsTrustedDomain) {
					SpaceReservationFactory.Credentials.UserName.UserName = server.UserName;
					SpaceReservationFactory.Credentials.UserName.Password = server.PassWord;
					SpaceReservationFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
				}
				
				SpaceReservationFactory.Open();
				channelspaceReservation =  SpaceReservationFactory.CreateChannel();
				channelspaceReservation.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;				
				((ICommunicationObject)channelspaceReservation).Open();

				if (server.proxyServer.IsSCAndNoDotNet()) {
					channelspaceReservation.SetRemoteServer(server.ServerName);
				}
			}
			catch (Exception e)
			{
				// Errors are logged and returned, not thrown; OpenServiceChannel passes the result
				// to CheckSDResult.
				string debugString = string.Format("CreateDomainChannel Exception thrown when trying to connect to {0} " +
					"instance on machine {1}.\n{2}",  ServiceEndPointName.SnapShotManagementService, server.ServerName, e.Message);
				LogUtility.WriteLog(debugString);
				res = new SDResult(e);
			}
			finally {
				LogUtility.WriteLog("CreateDomainChannel for Snapshot Service returned");
			}
			return res;
	
		}
		/// <summary>
		/// If CheckSDResult throws on the CreateDomainChannel result, the catch turns that into a
		/// result whose message names the service and machine.
		/// </summary>
		public override SDResult OpenServiceChannel()
		{
			 SDResult  res = new SDResult();
			LogUtility.WriteLog("OpenServiceChannel for Snapshot Service is now called");
			try {
				SDResult.CheckSDResult(CreateDomainChannel());				
			}
			catch (Exception e) {
				string debugString = string.Format("Web Service Client channel was unable to connect to the {0} service instance " +
					"on machine {1}.\n{2}" ,  ServiceEndPointName.SnapShotManagementService, server.ServerName,e.Message);
				LogUtility.WriteLog(debugString);

				res = new SDResult(debugString);
			}
			return res;
		}

		/// <summary>
		/// In a domain this returns success without touching the channels. Otherwise it rebuilds
		/// both factories against the certificate endpoint and overwrites the channel fields set by
		/// the constructor; failures are logged and returned as results.
		/// </summary>
		public override SDResult Authenticate(string sName, string sPassword)
		{
			LogUtility.WriteLog("Authenticate for LunProvisioning Service is now called with name = "+ sName);

			SDResult res = new SDResult();
			if (true == WCFClientChannelBase.IsDomain()) {
				return res;
			}

			//UNPWD or CertificateBased
			try { 
				context = new InstanceContext (this);

				EndpointAddress ep = null;
				
				NetTcpBinding bindingNoSecurity = new NetTcpBinding();
				
				bindingNoSecurity.ReceiveTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.SendTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.OpenTimeout = TimeSpan.MaxValue;
				bindingNoSecurity.CloseTimeout = TimeSpan.MaxValue;

				// The expected service identity is a DNS claim with this fixed name, and the same
				// name selects the client certificate by subject below.
				string UPN = "certuser";
				EndpointIdentity epi =  EndpointIdentity.CreateIdentity(Claim.CreateDnsClaim(UPN));
				string serverName = server.ServerName;
				if (server.IsIPv6Address()) {
					serverName = "["+server.ServerName+"]";
				}
				// The certificate address has no {2}, so string.Format ignores the version
				// argument and every version uses one path.
				string baseAddress = string.Format(URIConstant.SnapShotServiceBaseAddressCertificate,serverName, server.PortNo, server.WebServiceVersionToString());

				baseAddress = server.proxyServer.GetModifiedConnectionString(baseAddress,serverName);
				LogUtility.WriteLog(baseAddress);

				ep = new EndpointAddress(new Uri(baseAddress),epi);
				

				bindingNoSecurity.Security.Mode = SecurityMode.Message;

				bindingNoSecurity.Security.Message.ClientCredentialType = MessageCredentialType.UserName;

				duplexChannelFactory = new DuplexChannelFactory<ISnapShotManagementServiceChannel>(this,bindingNoSecurity, ep);
				// The client certificate is looked up by subject name in the current user's
				// personal store; the service certificate must pass peer or chain trust.
				duplexChannelFactory.Credentials.ClientCertificate.SetCertificate(StoreLocation.CurrentUser,StoreName.My,
					X509FindType.FindBySubjectName,"certuser");
				duplexChannelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode =  X509CertificateValidationMode.PeerOrChainTrust;
				
				if (null != duplexChannelFactory) {
					//This call should be done only after specifying the certificate details
					//If this order is not followed a MessageSecurityException is thrown
					duplexChannelFactory.Credentials.UserName.Password = sPassword;
					duplexChannelFactory.Credentials.UserName.UserName = sName;

					duplexChannelFactory.Open();
			
					channel =  duplexChannelFactory.CreateChannel();
					channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
					((ICommunicationObject)channel).Open();

					if (server.proxyServer.IsSCAndNoDotNet()) {
						channel.SetRemoteServer(server.ServerName);
					}
				}

				SpaceReservationFactory = new DuplexChannelFactory<ISpaceReservationChannel>(this,bindingNoSecurity, ep);
				SpaceReservationFactory.Credentials.ClientCertificate.SetCertificate(StoreLocation.CurrentUser,StoreName.My,
					X509FindType.FindBySubjectName,"certuser");
				SpaceReservationFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.PeerOrChainTrust;

				if (null != SpaceReservationFactory) {
					//This call should be done only after specifying the certificate details
					//If this order is not followed a MessageSecurityException is thrown
					SpaceReservationFactory.Credentials.UserName.Password = sPassword;
					SpaceReservationFactory.Credentials.UserName.UserName = sName;
					SpaceReservationFactory.Open();
				
					channelspaceReservation =  SpaceReservationFactory.CreateChannel();
					channelspaceReservation.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
					((ICommunicationObject)channelspaceReservation).Open();

					if (server.proxyServer.IsSCAndNoDotNet()) {
						channelspaceReservation.SetRemoteServer(server.ServerName);
					}
				}
			}
			catch (System.ServiceModel.Security.MessageSecurityException e)
			{
				// Security failures get their own log text, but both catches return the same kind
				// of result.
				string debugString = string.Format("MessageSecurityException thrown when trying to " +
					"connect to {0} service instance on machine {1}.\n{2}", ServiceEndPointName.LUNProvisioningService, server.ServerName, e.Message);
				LogUtility.WriteLog(debugString);
				res = new SDResult(e);
			}
			catch (Exception e)
			{
				string debugString = string.Format("Exception thrown when trying to " +
					"connect to {0} service instance on machine {1}.\n{2}", ServiceEndPointName.LUNProvisioningService, server.ServerName, e.Message);
				LogUtility.WriteLog(debugString);
				res = new SDResult(e);
			}
			finally {
				LogUtility.WriteLog("Authenticate for LunProvisioning Service returned");
			}		
			
			return res;
		}

		/// <summary>
		/// UnSubscribe is a call over the channel, so it must come before Close; only the main
		/// channel is handled here, and any failure is returned as a result.
		/// </summary>
		public override SDResult CloseServiceChannel()
		{
			SDResult res= new SDResult();
			LogUtility.WriteLog("CloseServiceChannel for SnapShot Service is now called");
			try {
				channel.UnSubscribe();
				if (channel.State == CommunicationState.Opened)
					((ICommunicationObject)channel).Close();
			}
			catch (Exception e) {
				string debugString = string.Format("CloseServiceChannel failed to execute reason = " 
					+ e.Message);
				res = new SDResult(debugString);
			}
			finally {
				LogUtility.WriteLog("CloseServiceChannel for SnapShot Service returned");
			}
			return res;
		}

		public SnapShotServiceClient(SnapDriveServer svr): base(svr)
		{
			// Both channels are opened before Subscribe, because Subscribe is called over the main
			// channel.
			SDResult.CheckSDResult(OpenServiceChannel());
			channel.Subscribe();
		}
	}
}
