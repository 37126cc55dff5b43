/*
 * Connects as a duplex WCF net.tcp client to the iSCSI management service on a server and receives
 * the service's callbacks itself. The constructor opens the channel at once and hands the outcome
 * to SDResult.CheckSDResult. OpenServiceChannel raises every timeout and reader quota to its
 * maximum. It then picks one of two endpoints: in a trusted domain it uses default security and an
 * SPN identity, otherwise message security with user name credentials and a DNS identity. Failures
 * in opening and closing come back as an SDResult carrying the exception message instead of being
 * thrown.
 */
using System;
using Microsoft.Win32;
using System.ServiceModel;
using System.ServiceModel.Security;

namespace SDManagedInterfaces
{
    /// <summary>
    /// With UseSynchronizationContext off, WCF dispatches incoming callbacks on its own threads
    /// instead of marshalling them to the synchronization context of the thread that opened the
    /// channel.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false)]
    public class IISCSIFabricServiceClient : WCFClientChannelBase, IGenericEvent
    {
        InstanceContext context = null;
        DuplexChannelFactory<IISCSIFabricServiceChannel> ChannelFactory = null;
        /// <summary>
        /// Stays null until OpenServiceChannel gets past CreateChannel; CloseServiceChannel reads
        /// its State.
        /// </summary>
        public IISCSIFabricServiceChannel channel;

        public override SDResult Authenticate(string sName, string sPassword)
        {
            return null;
        }

        public void GenericMethod(String Param1)
        {
        }

        public override SDResult OpenServiceChannel()
        {
            SDResult res = new SDResult();
            try
            {
                context = new InstanceContext(this);
                // This SPN is used only as the endpoint identity in the trusted-domain branch.
                String spn_name = @"iSCSIManagementService" + "/" + server.proxyServer.ProxyName;

                string wcfServerName = server.ServerName;
                // An IPv6 literal needs brackets in a URI so that the port colon is not read as
                // part of the address, so "fe80::1" becomes "[fe80::1]".
                if (server.IsIPv6Address())
                {
                    wcfServerName = "[" + server.ServerName + "]";
                }

                NetTcpBinding nettcpBinding = new NetTcpBinding();
                //Change the time out values to infinite
                nettcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
                nettcpBinding.SendTimeout = TimeSpan.MaxValue;
                nettcpBinding.OpenTimeout = TimeSpan.MaxValue;
                nettcpBinding.CloseTimeout = TimeSpan.MaxValue;
                nettcpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                System.Xml.XmlDictionaryReaderQuotas readerQuotas = new System.Xml.XmlDictionaryReaderQuotas();
                readerQuotas.MaxArrayLength = Int32.MaxValue;
                readerQuotas.MaxBytesPerRead = Int32.MaxValue;
                readerQuotas.MaxDepth = Int32.MaxValue;
                readerQuotas.MaxNameTableCharCount = Int32.MaxValue;
                readerQuotas.MaxStringContentLength = Int32.MaxValue;
                nettcpBinding.ReaderQuotas = readerQuotas;

                String strConnection = null;
                EndpointAddress endpoint;
                if (server.IsTrustedDomain)
                {
                    strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", wcfServerName, server.PortNo, "SnapDrive", "iSCSIManagementService", server.WebServiceVersionToString());
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);

                    LogUtility.WriteLog(strConnection);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateSpnIdentity(spn_name));
                }
                else
                {

                    // This branch targets the endpoint whose name ends in "UserName", so the user
                    // name credential type here must match what that endpoint expects.
                    nettcpBinding.Security.Mode = SecurityMode.Message;
                    nettcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                    strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", wcfServerName, server.PortNo, "SnapDrive", "iSCSIManagementServiceUserName", server.WebServiceVersionToString());
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);

                    LogUtility.WriteLog(strConnection);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                }

                // Raises the reliable session inactivity limit as well, in line with the infinite
                // timeouts set above.
                if (nettcpBinding.ReliableSession != null)
                {
                    nettcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                }


                // This object is passed as the callback instance, so the service's callbacks land
                // on this client.
                ChannelFactory = new DuplexChannelFactory<IISCSIFabricServiceChannel>(this, nettcpBinding, endpoint);
                // The credentials have to be set before ChannelFactory.Open, because WCF makes
                // factory credentials read-only once the factory is open.
                if (!server.IsTrustedDomain)
                {
                    ChannelFactory.Credentials.UserName.UserName = server.UserName;
                    ChannelFactory.Credentials.UserName.Password = server.PassWord;
                    ChannelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = System.ServiceModel.Security.X509CertificateValidationMode.None;
                }
                ChannelFactory.Open();
                channel = ChannelFactory.CreateChannel();
                // The channel takes its OperationTimeout from the base class constant and is then
                // opened explicitly before first use.
                channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                (channel as ICommunicationObject).Open();

                // For Sc, there is no support for connecting remotely to Clustered SD using Hostname. This is a potential issue and needs to be resolved.
                // Let us connect using IP Address until the time Hostname can used instead of IPAddress.
                if (server.proxyServer.IsSCAndNoDotNet())
                {
                    channel.SetRemoteServer(server.ServerName);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by the steps above ends up here, so callers learn of a
                // failure only through the returned SDResult.
                String strException = string.Format("Web Service Client channel was unable to connect to the {0} service instance on machine {1}.\n{2}", ServiceEndPointName.iSCSIManagementService, server.ServerName, ex.Message);
                res = new SDResult(strException);
            }
            return res;
        }

        public override SDResult CloseServiceChannel()
        {
            SDResult res = new SDResult();
            try
            {
                // Only an Opened channel is closed; a channel in any other state is left alone,
                // and the default result is returned.
                if (channel.State == CommunicationState.Opened)
                {
                    (channel as ICommunicationObject).Close();
                }
            }
            catch (Exception ex)
            {
                string strException = String.Format("CloseServiceChannel failed to execute reason = " + ex.Message);
                res = new SDResult(strException);
            }
            return res;
        }

        public IISCSIFabricServiceClient(SnapDriveServer svr)
            : base(svr)
        {
            // Construction always tries to connect, so a new client has already opened its
            // channel, or tried to, before the caller uses it.
            SDResult res = OpenServiceChannel();
            SDResult.CheckSDResult(res);
        }
    }
}
