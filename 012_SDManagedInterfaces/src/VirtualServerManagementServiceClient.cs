/*
 * Opens a duplex net.tcp WCF channel to a remote virtual server management service as soon as the
 * client is constructed, and exposes it through the public channel field. The client is its own
 * callback object: it is wrapped in an InstanceContext and passed to the DuplexChannelFactory, so
 * calls the service makes back arrive at GenericMethod. The endpoint URL, identity and security
 * depend on server.IsTrustedDomain. Any failure while building or opening the channel is caught
 * and returned as an SDResult carrying the message.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;

namespace SDManagedInterfaces
{
    public class VirtualServerManagementServiceClient : WCFClientChannelBase, IGenericEvent
    {
        #region Local Data Members
        /// <summary>
        /// Wraps this object as the callback instance; it is rebuilt each time OpenServiceChannel
        /// runs.
        /// </summary>
        InstanceContext context;
        private DuplexChannelFactory<IVirtualServerManagementServiceChannel> channelFactory;
        /// <summary>
        /// Callers invoke service operations through this once the constructor has opened it.
        /// </summary>
        public IVirtualServerManagementServiceChannel channel;
        public IVirtualServerManagementServiceChannel channelVirtualServerSettings;
        #endregion




        #region Constructor & Destructor
        /// <summary>
        /// base(svr) runs first and supplies the server fields that OpenServiceChannel reads; the
        /// open result then goes to SDResult.CheckSDResult instead of being returned to the caller.
        /// </summary>
        public VirtualServerManagementServiceClient(SnapDriveServer svr): base(svr)
        {
            //2) Open the service from the current thread
            SDResult.CheckSDResult(OpenServiceChannel());
        }

      
       
        
        /// <summary>
        /// Callback target for the service; it takes no action on the string.
        /// </summary>
        public void GenericMethod(string Param1)
        {
        }

        public override SDResult Authenticate(string sName, string sPassword)
        {
            return null;
        }


        #endregion

        #region IGenericEvent
       

        #endregion



        #region IWCFClientChannel implementation
       
        #region Management APIs

        public override SDResult CloseServiceChannel()
        {
            SDResult returnVal = new SDResult();
            return returnVal;
        }

        public override SDResult OpenServiceChannel()
        {
            SDResult returnVal = new SDResult();
            try
            {

                this.context = new InstanceContext(this);


                string svcSPNname = string.Format("VirtualServerManagementService/{0}", server.ServerName);
                string strServerName = server.ServerName;
                if( server.IsIPv6Address())
                {
                    strServerName = "[" + server.ServerName + "]";
                }
                //1) Creates a binding
                NetTcpBinding netBinding = new NetTcpBinding();
               
                // Setting every binding timeout to TimeSpan.MaxValue means sends, receives, opens
                // and closes never time out at the binding level; 2147483647 is Int32.MaxValue,
                // the largest message size allowed.
                netBinding.ReceiveTimeout = TimeSpan.MaxValue;
                netBinding.SendTimeout = TimeSpan.MaxValue;
                netBinding.OpenTimeout = TimeSpan.MaxValue;
                netBinding.CloseTimeout = TimeSpan.MaxValue;
                netBinding.MaxReceivedMessageSize = 2147483647;

                // The reader quotas are raised to their maximum too, since the default quotas
                // would reject large arrays, long strings or deep XML even within the message
                // size.
                XmlDictionaryReaderQuotas myReaderQuotas = new XmlDictionaryReaderQuotas();
                // Set the properties to a larger value
                myReaderQuotas.MaxArrayLength = Int32.MaxValue;
                myReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
                myReaderQuotas.MaxDepth = Int32.MaxValue;
                myReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
                myReaderQuotas.MaxStringContentLength = Int32.MaxValue;
                netBinding.ReaderQuotas = myReaderQuotas;
                
                
                EndpointAddress endPointadd = null;
                // Trusted domain: the binding keeps its default transport security with Windows
                // credentials, and the service must present the SPN built above.
                if (server.IsTrustedDomain)
                {
                    endPointadd = new EndpointAddress(
                        new Uri(String.Format("net.tcp://{0}:{1}/SnapDrive/VirtualServerManagementService{2}",
                        strServerName,server.PortNo,server.WebServiceVersionToString())),
                        EndpointIdentity.CreateSpnIdentity(svcSPNname));
                }
                else
                {
                    // Otherwise the binding uses message security with a user name and password,
                    // against the endpoint whose path ends in UserName, and the service is
                    // identified by DNS name.
                    netBinding.Security.Mode = SecurityMode.Message;
                    netBinding.Security.Message.ClientCredentialType = MessageCredentialType.UserName;
                    endPointadd = new EndpointAddress(
                        new Uri(String.Format("net.tcp://{0}:{1}/SnapDrive/VirtualServerManagementServiceUserName{2}",
                        strServerName, server.PortNo, server.WebServiceVersionToString())),
                        EndpointIdentity.CreateDnsIdentity("SnapDrive_Service"));
                }

                    
                if (netBinding.ReliableSession != null)
                {
                    /* From .Net framework 4.0
                       Default InactivityTimeout is  10 min
                       If you download any file which takes more than 10 min to download, you will get unhandled exception
                       Please refer the bug, so many others
                        * 531429 
                        * 571156 (for FC, LUN related) */

                    netBinding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
                }
                //2) Create a channel
                /// Open the pipe to the channel

                 channelFactory =
                   new DuplexChannelFactory<IVirtualServerManagementServiceChannel>(
                       this, netBinding, endPointadd);

                if (server.IsTrustedDomain == false)
                {
                    channelFactory.Credentials.UserName.UserName = server.UserName;
                    channelFactory.Credentials.UserName.Password = server.PassWord;
                    channelFactory.Credentials.ServiceCertificate.Authentication.CertificateValidationMode =
                                System.ServiceModel.Security.X509CertificateValidationMode.None;
                }

                // The factory is opened before CreateChannel, and OperationTimeout is set on the
                // new channel before channel.Open so that it applies to every call.
                channelFactory.Open();
                channel = channelFactory.CreateChannel();
                channel.OperationTimeout = WCFClientChannelBase.NoOperationTimeout;
                channel.Open();
            }
            catch (Exception e)
            {
                // The exception is not rethrown; its message is folded into the SDResult together
                // with the endpoint and machine names.
                string svrOperation = string.Format("Web Service Client channel was unable to connect to the {0} instance on machine {1}." + "\n{2}",ServiceEndPointName.VirtualServerManagementService, server.ServerName, e.Message);
                returnVal = new SDResult(svrOperation);
            }

            return returnVal;
        }

       

        #endregion
       
        #endregion      
        
    }

}
