using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Client of the LUN provisioning service (written after HyperVManagement2Client): a duplex channel whose
    /// callbacks raise vldProgressEvent and vldPercentageProgressEvent.
    /// </summary>
    [CallbackBehavior(UseSynchronizationContext = false, ConcurrencyMode = ConcurrencyMode.Reentrant)]
    public class LUNProvisioningServiceClient : WCFClientChannelBase, ILUNProvisioningServiceEvent
    {
        InstanceContext context = null;
        DuplexChannelFactory<ILUNProvisioningServiceChannel> channelFactory = null;

        public ILUNProvisioningServiceChannel channel;

        public event VLDOpProgress vldProgressEvent;

        public event VLDOpPercentageProgress vldPercentageProgressEvent;

        public LUNProvisioningServiceClient(SnapDriveServer svr)
            : base(svr)
        {
            SDResult.CheckSDResult(OpenServiceChannel());
        }

        public LUNProvisioningServiceClient(string parent_name, string port)
            : base(parent_name, port)
        {
            SDResult.CheckSDResult(CreateChannel(parent_name, port, true));
        }

        public void VirtualDiskEvent(string szPath, string szMachineName, M_EPROGTYPE eProgress)
        {
            if (vldProgressEvent != null)
                vldProgressEvent(szPath, szMachineName, eProgress);
        }

        public void VirtualDiskEventPercentageProgress(string serialnumber, string szMachineName, M_EPROGTYPE eProgress, uint dwPercent)
        {
            if (vldPercentageProgressEvent != null)
                vldPercentageProgressEvent(serialnumber, szMachineName, eProgress, dwPercent);
        }

        public override SDResult OpenServiceChannel()
        {
            string wcfServerName = server.IsIPv6Address() ? "[" + server.ServerName + "]" : server.ServerName;
            return CreateChannel(wcfServerName, server.PortNo, false);
        }

        /// <summary>
        /// The light-weight channel (parent and port) always uses message security without client credentials and the
        /// "/v_11" URL, as HyperVManagement2Client does; the server channel follows the server's trust and version.
        /// </summary>
        private SDResult CreateChannel(string wcfServerName, string port, bool bLightWeight)
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("CreateDomainChannel for LUNProvisioning Service called now");
            try
            {
                context = new InstanceContext(this);
                NetTcpBinding nettcpBinding = new NetTcpBinding();
                nettcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
                nettcpBinding.SendTimeout = TimeSpan.MaxValue;
                nettcpBinding.OpenTimeout = TimeSpan.MaxValue;
                nettcpBinding.CloseTimeout = TimeSpan.MaxValue;
                nettcpBinding.MaxReceivedMessageSize = Int32.MaxValue;
                XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
                readerQuotas.MaxArrayLength = Int32.MaxValue;
                readerQuotas.MaxBytesPerRead = Int32.MaxValue;
                readerQuotas.MaxDepth = Int32.MaxValue;
                readerQuotas.MaxNameTableCharCount = Int32.MaxValue;
                readerQuotas.MaxStringContentLength = Int32.MaxValue;
                nettcpBinding.ReaderQuotas = readerQuotas;
                if (nettcpBinding.ReliableSession != null)
                {
                    nettcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                }

                EndpointAddress endpoint;
                string strConnection;
                if (bLightWeight)
                {
                    nettcpBinding.Security.Mode = SecurityMode.Message;
                    nettcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.None;
                    strConnection = String.Format("net.tcp://{0}:{1}/SnapDrive/LUNProvisioningServiceUserName/v_11", wcfServerName, port);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                }
                else if (server.IsTrustedDomain)
                {
                    strConnection = String.Format("net.tcp://{0}:{1}/SnapDrive/LUNProvisioningService{2}", wcfServerName, port, server.WebServiceVersionToString());
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);
                    endpoint = new EndpointAddress(new Uri(strConnection),
                        EndpointIdentity.CreateSpnIdentity("LUNProvisioningService/" + server.proxyServer.ProxyName));
                }
                else
                {
                    nettcpBinding.Security.Mode = SecurityMode.Message;
                    nettcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                    strConnection = String.Format("net.tcp://{0}:{1}/SnapDrive/LUNProvisioningServiceUserName{2}", wcfServerName, port, server.WebServiceVersionToString());
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                }
                LogUtility.WriteLog(strConnection);

                channelFactory = new DuplexChannelFactory<ILUNProvisioningServiceChannel>(context, nettcpBinding, endpoint);
                if (!bLightWeight && !server.IsTrustedDomain)
                {
                    channelFactory.Credentials.UserName.UserName = server.UserName;
                    channelFactory.Credentials.UserName.Password = server.PassWord;
                }
                if (bLightWeight || !server.IsTrustedDomain)
                {
                    channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
                }
                channelFactory.Open();
                channel = channelFactory.CreateChannel();
                channel.OperationTimeout = TimeSpan.MaxValue;
                channel.Open();

                if (!bLightWeight && server.proxyServer.IsSCAndNoDotNet())
                {
                    channel.SetRemoteServer(server.ServerName);
                }
            }
            catch (Exception ex)
            {
                String strException = String.Format("Web Service Client channel was unable to connect to the {0} instance on machine {1}.\n{2}",
                    ServiceEndPointName.LUNProvisioningService, wcfServerName, ex.Message);
                LogUtility.WriteLog(strException);
                res = new SDResult(strException);
            }
            return res;
        }

        public override SDResult CloseServiceChannel()
        {
            SDResult res = new SDResult();
            try
            {
                if (channel.State == CommunicationState.Opened)
                {
                    channel.Close();
                }
            }
            catch (Exception ex)
            {
                res = new SDResult("CloseServiceChannel failed to execute reason = " + ex.Message);
            }
            return res;
        }

        public override SDResult Authenticate(string sName, string sPassword)
        {
            return new SDResult();
        }
    }
}
