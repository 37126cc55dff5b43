/*
 * Opens a duplex WCF net.tcp channel to a remote management service at construction, through
 * OpenServiceChannel and then CreateDomainChannel, and keeps it in the public channel field.
 * CreateDomainChannel picks a trusted-domain endpoint with an SPN identity or a user-name endpoint
 * with message security, both built from the server object, and reports failure as an SDResult
 * rather than throwing. OpenServiceChannel checks that result inside a try, and the constructor
 * checks OpenServiceChannel's result. The instance is its own callback object, so service
 * callbacks reach GenericMethod.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml;

namespace SDManagedInterfaces
{
    public class HyperVManagementClient : WCFClientChannelBase, IGenericEvent
    {
        InstanceContext context = null;
        /// <summary>
        /// Reassigned on each call to CreateDomainChannel, so reopening replaces the factory held
        /// before.
        /// </summary>
        DuplexChannelFactory<IHyperVManagementServiceChannel> channelFactory = null;

        /// <summary>
        /// Null until CreateDomainChannel reaches CreateChannel; callers reach the service's
        /// operations through it.
        /// </summary>
        public IHyperVManagementServiceChannel channel;

        /// <summary>
        /// The connection is made during construction, so a constructed client has already tried to
        /// connect and had the result checked.
        /// </summary>
        public HyperVManagementClient(SnapDriveServer svr)
            : base(svr)
        {
            SDResult res = OpenServiceChannel();
            SDResult.CheckSDResult(res);
        }

        /// <summary>
        /// Returns a default SDResult on success or one built from the caught exception; the fields
        /// keep whatever was assigned before a failure.
        /// </summary>
        private SDResult CreateDomainChannel()
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("CreateDomainChannel for " + "HyperVManagement Service called now");
            try
            {
                context = new InstanceContext(this);
                EndpointAddress endpoint = null;

                NetTcpBinding nettcpBinding = new NetTcpBinding();
                //Change the time out values to infinite
                nettcpBinding.ReceiveTimeout = TimeSpan.MaxValue;
                nettcpBinding.SendTimeout = TimeSpan.MaxValue;
                nettcpBinding.OpenTimeout = TimeSpan.MaxValue;
                nettcpBinding.CloseTimeout = TimeSpan.MaxValue;
                // Raised together with the reader quotas below, since either limit alone would
                // still cap large replies.
                nettcpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
                readerQuotas.MaxArrayLength = Int32.MaxValue;
                readerQuotas.MaxBytesPerRead = Int32.MaxValue;
                readerQuotas.MaxDepth = Int32.MaxValue;
                readerQuotas.MaxNameTableCharCount = Int32.MaxValue;
                readerQuotas.MaxStringContentLength = Int32.MaxValue;
                nettcpBinding.ReaderQuotas = readerQuotas;
                // The inactivity timeout is set only when the binding has a reliable session
                // object.
                if (nettcpBinding.ReliableSession != null)
                {
                    nettcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                }

                // SPN is the service name, a slash and the proxy name; it is used only in the
                // trusted branch.
                String spn_name = @"HyperVManagementService" + "/" + server.proxyServer.ProxyName;
                string wcfServerName = server.ServerName;
                // Brackets an IPv6 literal for the URI, e.g. ::1 becomes [::1].
                if (server.IsIPv6Address())
                {
                    wcfServerName = "[" + server.ServerName + "]";
                }
                // Trusted domains keep default binding security; the URL is host, port, two fixed
                // segments, then the version string appended with no separator.
                if (server.IsTrustedDomain)
                {
                    string strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", wcfServerName, server.PortNo, "SnapDrive", "HyperVManagementService", server.WebServiceVersionToString());
                    // The proxy may rewrite the URL, and the rewritten form is both logged and
                    // used.
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);
                    LogUtility.WriteLog(strConnection);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateSpnIdentity(spn_name));
                }
                else
                {
                    // Non-trusted connections use message security with a user name to the
                    // UserName endpoint path and a fixed DNS identity.
                    nettcpBinding.Security.Mode = SecurityMode.Message;
                    nettcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                    String strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", wcfServerName, server.PortNo, "SnapDrive", "HyperVManagementServiceUserName", server.WebServiceVersionToString());
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);
                    LogUtility.WriteLog(strConnection);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                }

                channelFactory = new DuplexChannelFactory<IHyperVManagementServiceChannel>(this, nettcpBinding, endpoint);
                // Credentials go on the factory before it opens; trusted domains attach none.
                if (!server.IsTrustedDomain)
                {
                    channelFactory.Credentials.UserName.UserName = server.UserName;
                    channelFactory.Credentials.UserName.Password = server.PassWord;
                    channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
                }
                // Factory open, channel creation, timeout setting and channel open run in this
                // order inside the try, so a failure at any step becomes the returned result.
                channelFactory.Open();
                channel = channelFactory.CreateChannel();
                // Applied before the channel opens so all later operations share it.
                channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                (channel as ICommunicationObject).Open();

                // For Sc, there is no support for connecting remotely to Clustered SD using Hostname. This is a potential issue and needs to be resolved.
                // Let us connect using IP Address until the time Hostname can used instead of IPAddress.
                if (server.proxyServer.IsSCAndNoDotNet())
                {
                    // Sends the server name to the service only when the proxy reports this
                    // condition.
                    channel.SetRemoteServer(server.ServerName);
                }
            }
            catch (Exception ex)
            {
                // The message names the endpoint and machine; the SDResult keeps the exception
                // itself.
                String strException = string.Format("CreateDomainChannel " +
                    "Exception thrown when trying to connect to {0} instance on machine {1}.\n{2}",
                    ServiceEndPointName.HyperVManagementService, server.ServerName, ex.Message);
                LogUtility.WriteLog(strException);
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("CreateDomainChannel for " + "HyperVManagement Service returned");
            }
            return res;
        }

        public override SDResult OpenServiceChannel()
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("OpenServiceChannel for " + "HyperVManagement Service is now called");
            try
            {
                // CheckSDResult runs inside the try so that anything it raises for a failed build
                // is caught and recast as a message result.
                SDResult.CheckSDResult(CreateDomainChannel());
            }
            catch (Exception ex)
            {
                String strException = String.Format("Web Service Client channel was unable to connect to the {0} instance on machine {1}.\n{2}",
                    ServiceEndPointName.HyperVManagementService, server.ServerName, ex.Message);
                LogUtility.WriteLog(strException);
                // Only the formatted text survives; the original exception is not attached.
                res = new SDResult(strException);

            }
            finally
            {
                LogUtility.WriteLog("OpenServiceChannel for " + "HyperVManagement Service returned");
            }
            return res;
        }

        public override SDResult CloseServiceChannel()
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("CloseServiceChannel for " + "HyperVManagement Service is now called");
            try
            {
                // Closes only an opened channel; other states are left alone, and a null channel
                // sends the State read into the catch as a failure result.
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
            finally
            {
                LogUtility.WriteLog("CloseServiceChannel for " + "HyperVManagement Service returned");
            }
            return res;
        }

        /// <summary>
        /// Only the name is logged and the password is unused.
        /// </summary>
        public override SDResult Authenticate(string sName, string sPassword)
        {
            LogUtility.WriteLog("Authenticate for " + "HyperVManagement Service is now called with name = " + sName);
            SDResult res = new SDResult();

            // IsDomain is evaluated, but either branch returns the same fresh SDResult.
            if (IsDomain())
            {
                return res;
            }
            return res;
        }

        /// <summary>
        /// The callback argument is ignored; the call is only logged.
        /// </summary>
        public void GenericMethod(String Param1)
        {
            LogUtility.WriteLog("GenericMethod for " + "HyperVManagement Service called back");
        }
    }
}
