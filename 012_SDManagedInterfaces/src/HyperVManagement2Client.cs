/*
 * Opens a duplex WCF net.tcp channel to a remote management service and keeps it in the public
 * channel field for callers. The server-object constructor goes through OpenServiceChannel and
 * then CreateDomainChannel, which takes the URL, identity and credentials from the server object
 * and branches on whether the domain is trusted. The host-and-port constructor goes through
 * OpenLightWeightServiceChannel and then CreateLightWeightChannel, which always uses message
 * security with no client credential and a fixed version suffix. Each builder catches its own
 * exceptions into an SDResult, each Open method checks that result inside a try and turns any
 * failure into a message result, and each constructor checks the final result. The instance is its
 * own callback target, so service callbacks arrive in GenericMethod.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Security;
using System.Xml;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Implements IGenericEvent so that passing this into the duplex factory routes every service
    /// callback of that contract to GenericMethod on this object.
    /// </summary>
    public class HyperVManagement2Client : WCFClientChannelBase, IGenericEvent
    {
        InstanceContext context = null;
        /// <summary>
        /// Reassigned by both channel builders, so a later build replaces the factory held from an
        /// earlier one.
        /// </summary>
        DuplexChannelFactory<IHyperVManagementService2Channel> channelFactory = null;

        /// <summary>
        /// Null until a builder gets past CreateChannel; after a successful build it holds the
        /// opened proxy that callers use for service operations.
        /// </summary>
        public IHyperVManagementService2Channel channel;

        /// <summary>
        /// Connects at construction time; CheckSDResult is applied to the open result so a failed
        /// connection reaches the code that created the client.
        /// </summary>
        public HyperVManagement2Client(SnapDriveServer svr)
            : base(svr)
        {
            SDResult res = OpenServiceChannel();
            SDResult.CheckSDResult(res);
        }

        /// <summary>
        /// Returns a default SDResult when every step succeeds, or an SDResult built from the
        /// caught exception; it does not throw on connection failure.
        /// </summary>
        private SDResult CreateDomainChannel()
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("CreateDomainChannel for " + "HyperVManagement2 Service called now");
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
                // The transport size limit and the XML reader quotas below are separate caps, so
                // both are raised to let large replies through.
                nettcpBinding.MaxReceivedMessageSize = Int32.MaxValue;

                XmlDictionaryReaderQuotas readerQuotas = new XmlDictionaryReaderQuotas();
                readerQuotas.MaxArrayLength = Int32.MaxValue;
                readerQuotas.MaxBytesPerRead = Int32.MaxValue;
                readerQuotas.MaxDepth = Int32.MaxValue;
                readerQuotas.MaxNameTableCharCount = Int32.MaxValue;
                readerQuotas.MaxStringContentLength = Int32.MaxValue;
                nettcpBinding.ReaderQuotas = readerQuotas;
                // Guarded because the inactivity timeout can only be set when the binding exposes
                // a reliable session object.
                if (nettcpBinding.ReliableSession != null)
                {
                    nettcpBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                }

                // The SPN is the service name, a slash, then the proxy name; only the
                // trusted-domain branch uses it as the endpoint identity.
                String spn_name = @"HyperVManagementService2" + "/" + server.proxyServer.ProxyName;
                string wcfServerName = server.ServerName;
                // An IPv6 literal must be bracketed inside a URI, e.g. ::1 becomes [::1] so the
                // colon before the port stays unambiguous.
                if (server.IsIPv6Address())
                {
                    wcfServerName = "[" + server.ServerName + "]";
                }
                // Trusted domains keep the binding's default security and identify the service by
                // SPN; the URL is host, port, two fixed path segments, then the version string
                // appended directly.
                if (server.IsTrustedDomain)
                {
                    string strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", wcfServerName, server.PortNo, "SnapDrive", "HyperVManagementService2", server.WebServiceVersionToString());
                    // The proxy may rewrite the URL, so the logged string and the endpoint both
                    // use the rewritten form.
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);
                    LogUtility.WriteLog(strConnection);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateSpnIdentity(spn_name));
                }
                else
                {
                    // Outside a trusted domain, message security carries a user name credential to
                    // a separate endpoint path ending in UserName, with a fixed DNS identity.
                    nettcpBinding.Security.Mode = SecurityMode.Message;
                    nettcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                    String strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", wcfServerName, server.PortNo, "SnapDrive", "HyperVManagementService2UserName", server.WebServiceVersionToString());
                    strConnection = server.proxyServer.GetModifiedConnectionString(strConnection, wcfServerName);
                    LogUtility.WriteLog(strConnection);
                    endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                }

                channelFactory = new DuplexChannelFactory<IHyperVManagementService2Channel>(this, nettcpBinding, endpoint);
                // Credentials are set here, before the factory is opened, because they are read
                // when it opens; trusted domains add none.
                if (!server.IsTrustedDomain)
                {
                    channelFactory.Credentials.UserName.UserName = server.UserName;
                    channelFactory.Credentials.UserName.Password = server.PassWord;
                    channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
                }
                // Order matters: the factory opens first, then the channel is created, given its
                // timeout, and opened explicitly so connection errors surface inside this try.
                channelFactory.Open();
                channel = channelFactory.CreateChannel();
                // Set before the channel is opened so every later operation call uses this
                // timeout.
                channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                (channel as ICommunicationObject).Open();

                // For Sc, there is no support for connecting remotely to Clustered SD using Hostname. This is a potential issue and needs to be resolved.
                // Let us connect using IP Address until the time Hostname can used instead of IPAddress.
                if (server.proxyServer.IsSCAndNoDotNet())
                {
                    // Only when the proxy reports this condition is the server name passed to the
                    // service, which the comment above ties to clustered connections.
                    channel.SetRemoteServer(server.ServerName);
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above lands here, including one at the final open, so
                // the fields may hold a factory or channel from a partial build.
                String strException = string.Format("CreateDomainChannel " +
                    "Exception thrown when trying to connect to {0} instance on machine {1}.\n{2}",
                    ServiceEndPointName.HyperVManagementService2, server.ServerName, ex.Message);
                LogUtility.WriteLog(strException);
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("CreateDomainChannel for " + "HyperVManagement2 Service returned");
            }
            return res;
        }

        /// <summary>
        /// Calls the builder inside a try so that anything CheckSDResult raises for a failed build
        /// is caught and recast as a message result.
        /// </summary>
        public override SDResult OpenServiceChannel()
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("OpenServiceChannel for " + "HyperVManagement2 Service is now called");
            try
            {
                SDResult.CheckSDResult(CreateDomainChannel());
            }
            catch (Exception ex)
            {
                String strException = String.Format("Web Service Client channel was unable to connect to the {0} instance on machine {1}.\n{2}",
                    ServiceEndPointName.HyperVManagementService, server.ServerName, ex.Message);
                LogUtility.WriteLog(strException);
                // The returned result carries only the formatted message; the original exception
                // object is not kept.
                res = new SDResult(strException);

            }
            finally
            {
                LogUtility.WriteLog("OpenServiceChannel for " + "HyperVManagement2 Service returned");
            }
            return res;
        }

        /// <summary>
        /// Closes only an opened channel; a channel in any other state is left untouched, and a
        /// null channel makes the State read throw into the catch, returning a failure result.
        /// </summary>
        public override SDResult CloseServiceChannel()
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("CloseServiceChannel for " + "HyperVManagement2 Service is now called");
            try
            {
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
                LogUtility.WriteLog("CloseServiceChannel for " + "HyperVManagement2 Service returned");
            }
            return res;
        }

        /// <summary>
        /// Logs the name, calls IsDomain and discards its answer, and returns a fresh SDResult
        /// whatever the arguments; the password is not used.
        /// </summary>
        public override SDResult Authenticate(string sName, string sPassword)
        {
            LogUtility.WriteLog("Authenticate for " + "HyperVManagement2 Service is now called with name = " + sName);
            SDResult res = new SDResult();

            IsDomain();
            LogUtility.WriteLog("Authenticate for " + "HyperVManagement2 Service returned ");
            return res;
        }

        /// <summary>
        /// The callback payload is ignored; the call is only logged.
        /// </summary>
        public void GenericMethod(String Param1)
        {
            LogUtility.WriteLog("GenericMethod for " + "HyperVManagement2 Service called back");
        }

        /// <summary>
        /// Connects to a bare host and port without a server object and checks the open result
        /// before the constructor returns.
        /// </summary>
        public HyperVManagement2Client(string parent_name, string port)
            : base(parent_name, port)
        {
            var res = OpenLightWeightServiceChannel(parent_name, port);
            SDResult.CheckSDResult(res);
        }

        /// <summary>
        /// Same wrapping as OpenServiceChannel, but the failure message names the given host and
        /// port, since there is no server object to read them from.
        /// </summary>
        public SDResult OpenLightWeightServiceChannel(string parent_name, string port)
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("OpenLightWeightServiceChannel for " + "HyperVManagement2 Service is now called " +
                "parent=" + parent_name + " port=" + port);
            try
            {
                SDResult.CheckSDResult(CreateLightWeightChannel(parent_name, port));
            }
            catch (Exception ex)
            {
                String strException = String.Format("Web Service Client channel was unable to connect to the {0} instance on machine {1} port {2}.\n{3}",
                    ServiceEndPointName.HyperVManagementService, parent_name, port, ex.Message);
                LogUtility.WriteLog(strException);
                res = new SDResult(strException);

            }
            finally
            {
                LogUtility.WriteLog("OpenLightWeightServiceChannel for " + "HyperVManagement2 Service returned");
            }
            return res;
        }

        private bool IsIPv6Address(string szIP)
        {
            bool blnIsIPV6Address = false;
            if (szIP.Length <= 0)
            {
                return blnIsIPV6Address;
            }

            System.Net.IPAddress objIPAddress = null;
            try
            {
                objIPAddress = System.Net.IPAddress.Parse(szIP);
                // The address family and protocol family enums are compared by name, and both name
                // this member InterNetworkV6, so an IPv6 address matches.
                if (objIPAddress.AddressFamily.ToString() == System.Net.Sockets.ProtocolFamily.InterNetworkV6.ToString())
                {
                    blnIsIPV6Address = true;
                }
            }
            catch (Exception ex)
            {
                // Host names fail to parse and end here, so they are logged and reported as not
                // IPv6.
                LogUtility.WriteLog("IsIPV6Address failed with error Message = " + ex.Message);
            }

            return blnIsIPV6Address;
        }

        /// <summary>
        /// Builds a channel from a host and port alone: always message security, no client
        /// credential, the UserName endpoint path and a fixed version suffix. Same return contract
        /// as CreateDomainChannel.
        /// </summary>
        private SDResult CreateLightWeightChannel(string parent_name, string port)
        {
            SDResult res = new SDResult();
            LogUtility.WriteLog("CreateDomainChannel for " + "HyperVManagement2 Service called now");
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
                // Message security with credential type None means the client sends no user
                // identity; only message-level protection is negotiated.
                nettcpBinding.Security.Mode = SecurityMode.Message;
                nettcpBinding.Security.Message.ClientCredentialType = MessageCredentialType.None;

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

                string wcfServerName;
                String strConnection;
                // An IPv6 literal is bracketed, e.g. fe80::1 becomes [fe80::1]; any other name
                // goes into the URL as given.
                if (IsIPv6Address(parent_name))
                {
                    wcfServerName = "[" + parent_name + "]";
                    // The version suffix is fixed here because there is no server object to supply
                    // it.
                    strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", wcfServerName, port, "SnapDrive", "HyperVManagementService2UserName", "/v_11");
                }
                else
                {
                    strConnection = String.Format("net.tcp://{0}:{1}/{2}/{3}{4}", parent_name, port, "SnapDrive", "HyperVManagementService2UserName", "/v_11");
                }
                LogUtility.WriteLog(strConnection);
                endpoint = new EndpointAddress(new Uri(strConnection), EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));

                // No credentials are attached, and unlike the server-object path, the proxy
                // rewrite and the SetRemoteServer step are absent.
                channelFactory = new DuplexChannelFactory<IHyperVManagementService2Channel>(this, nettcpBinding, endpoint);
                channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode = X509CertificateValidationMode.None;
                channelFactory.Open();
                channel = channelFactory.CreateChannel();
                channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                LogUtility.WriteLog("HyperVManagement2Client.CreateDomainChannel: try open client channel...");
                (channel as ICommunicationObject).Open();
                LogUtility.WriteLog("HyperVManagement2Client.CreateDomainChannel: client channel opened.");
            }
            catch (Exception ex)
            {
                String strException = string.Format("CreateDomainChannel " +
                    "Exception thrown when trying to connect to {0} instance on machine {1}.\n{2}",
                    ServiceEndPointName.HyperVManagementService2, parent_name, ex.Message);
                LogUtility.WriteLog(strException);
                res = new SDResult(ex);
            }
            finally
            {
                LogUtility.WriteLog("CreateDomainChannel for " + "HyperVManagement2 Service returned");
            }
            return res;
        }


    }
}
