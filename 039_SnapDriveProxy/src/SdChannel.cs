/*
 * Wraps one WCF client channel for a single endpoint URL. SdChannelBase keeps the URL, the live
 * IClientChannel and a FaultedEvent that re-raises the channel's Faulted notification.
 * SdChannel<T> builds a ChannelFactory and channel when it is constructed, over NetTcpBinding with
 * transport security, lifted size limits and an SPN identity taken from the URL host. It exposes
 * the channel typed as T through Proxy or an implicit conversion. Closing releases the channel
 * first and then the factory, and Dispose does the same; a URL that is not net.tcp leaves the
 * channel unset.
 */
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;

namespace SnapDrive.Proxy
{
    public abstract class SdChannelBase : ISdCustomChannel, IDisposable
    {
        /// <summary>
        /// Set by the derived class when the channel opens and cleared on a successful close; it is
        /// null before that, and for a URL that is not net.tcp.
        /// </summary>
        protected IClientChannel channel;
        public abstract void OpenServiceChannel();
        public virtual IClientChannel Channel
        {
            get { return channel; }
        }
        /// <summary>
        /// Subscribers receive the original WCF channel as sender, relayed by OnChannelFaulted.
        /// </summary>
        public event EventHandler FaultedEvent;
        protected string endpointURL = string.Empty;

        protected SdChannelBase(String url)
        {
            endpointURL = url;
        }

        /// <summary>
        /// Only an Opened channel is closed, with the Faulted handler detached first so that
        /// closing cannot notify subscribers. A channel in any other state, such as Faulted, stays
        /// referenced. An exception from Close is swallowed, and in that case channel is not set to
        /// null.
        /// </summary>
        public virtual void CloseServiceChannel()
        {
            try
            {
                if (channel != null && channel.State == CommunicationState.Opened)
                {
                    channel.Faulted -= new EventHandler(OnChannelFaulted);
                    channel.Close();
                    channel = null;
                }
            }
            catch
            {
            }
        }

        public void Dispose()
        {
            this.CloseServiceChannel();
        }

        /// <summary>
        /// Raises MaxItemsInObjectGraph to Int32.MaxValue on every operation's data-contract
        /// serializer behavior. It adds such a behavior where an operation has neither a
        /// data-contract nor an XmlSerializer behavior. Each operation runs in its own try, so a
        /// failure on one does not stop the rest, and the method does not throw.
        /// </summary>
        public static void SetSmDataContractSerializerBehavior(System.ServiceModel.Description.ContractDescription contractDescription)
        {
            try
            {
                if (contractDescription == null || contractDescription.Operations == null)
                {
                    return;
                }

                foreach (System.ServiceModel.Description.OperationDescription operationDescription in contractDescription.Operations)
                {
                    try
                    {
                        if (operationDescription == null || operationDescription.Behaviors == null)
                        {
                            continue;
                        }

                        bool isBehaviorExists = operationDescription.Behaviors.Contains(typeof(System.ServiceModel.Description.DataContractSerializerOperationBehavior));

                        if (isBehaviorExists)
                        {
                            var behavior = operationDescription.Behaviors[typeof(System.ServiceModel.Description.DataContractSerializerOperationBehavior)] as System.ServiceModel.Description.DataContractSerializerOperationBehavior;

                            if (behavior == null)
                            {
                                continue;
                            }

                            behavior.MaxItemsInObjectGraph = Int32.MaxValue;
                        }
                        else if (!operationDescription.Behaviors.Contains(typeof(XmlSerializerOperationBehavior)))
                        {
                            // Under Mono a data-contract behavior added beside an XmlSerializer one replaces that
                            // operation's formatter (.NET keeps the formatter already set), so none is added there.
                            var behavior = new DataContractSerializerOperationBehavior(operationDescription);
                            behavior.MaxItemsInObjectGraph = Int32.MaxValue;
                            operationDescription.Behaviors.Add(behavior);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Matching is case-insensitive and by substring anywhere in the URL, not only as a prefix.
        /// </summary>
        protected bool IsHttpsEndPoint()
        {
            if (string.IsNullOrEmpty(endpointURL))
            {
                return false;
            }

            if (endpointURL.ToLower().Contains("https://"))
            {
                return true;
            }

            return false;
        }

        protected bool IsNetTcpEndpoint()
        {
            if (string.IsNullOrEmpty(endpointURL))
            {
                return false;
            }

            if (endpointURL.ToLower().Contains("net.tcp://"))
            {
                return true;
            }

            return false;
        }

        #region Channel Faulting Event

        /// <summary>
        /// This event handler will be called, if the communication channel is faulted.
        /// ie. Connection timeout
        /// </summary>
        /// <param name="sender">Caller object</param>
        /// <param name="e">Channel fault arguments</param>
        public void OnChannelFaulted(object sender, EventArgs e)
        {
            // Exceptions thrown by subscribers are swallowed, so a failing handler cannot escape
            // into the channel's fault notification.
            try
            {
                if (this.FaultedEvent != null)
                {
                    this.FaultedEvent(sender, e);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }

    public class SdChannel<T> : SdChannelBase where T : IClientChannel
    {
        private InstanceContext context;
        /// <summary>
        /// Kept so that CloseServiceChannel can close or abort the factory after the channel
        /// itself.
        /// </summary>
        private ChannelFactory<T> channelFactory;
        private readonly string ProxyName = "SnapDrive";

        /// <summary>
        /// Casts the base channel to T. It is null before opening, after a successful close, and
        /// for a URL that is not net.tcp.
        /// </summary>
        public T Proxy
        {
            get
            {
                return (T)channel;
            }
        }

        /// <summary>
        /// The constructor opens the channel at once, so a failed connection surfaces as a
        /// PelnetiaException from new.
        /// </summary>
        public SdChannel(String url)
            : base(url)
        {
            OpenServiceChannel();
        }

        public override void OpenServiceChannel()
        {
            try
            {
                bool isNetTcpEndpoint = IsNetTcpEndpoint();
                // Only net.tcp URLs build a channel; any other scheme returns without error and
                // leaves channel null.
                if (isNetTcpEndpoint)
                {
                    CreateTcpChannel();
                }
            }
            catch (Exception ex)
            {
                // Any failure while building or opening the channel is rethrown as PelnetiaException
                // with the endpoint URL and the inner exception.
                var pelnetiaException = new PelnetiaException(
                    string.Format(SDResources.SDCHANNE_FAILEDTOES_312, endpointURL), ex);
                throw pelnetiaException;
            }
        }

        /// <summary>
        /// Lets an SdChannel&lt;T&gt; be used wherever a T is expected; a null wrapper converts to
        /// default(T) instead of throwing.
        /// </summary>
        public static implicit operator T(SdChannel<T> channel)
        {
            if (channel == null)
            {
                return default(T);
            }

            return channel.Proxy;
        }

        /// <summary>
        /// The channel is closed before its factory. If the factory's Close throws, the factory is
        /// aborted, and the reference is cleared either way.
        /// </summary>
        public override void CloseServiceChannel()
        {
            base.CloseServiceChannel();

            if (channelFactory != null)
            {
                try
                {
                    channelFactory.Close();
                }
                catch
                {
                    channelFactory.Abort();
                }

                channelFactory = null;
            }
        }

        private void CreateTcpChannel()
        {
            var spnIdentity = string.Empty;
            context = new InstanceContext(this);
            // All timeouts are unlimited and the message size is set to Int32.MaxValue, so long
            // snapshot operations and large replies are not cut off; a call to a hung service
            // waits with no end (a call's own timeout is Int32.MaxValue ms, about 24 days, the
            // longest a socket takes; a longer one fails every call under Mono).
            var binding = new NetTcpBinding
            {
                ReceiveTimeout = TimeSpan.MaxValue,
                SendTimeout = TimeSpan.MaxValue,
                OpenTimeout = TimeSpan.MaxValue,
                CloseTimeout = TimeSpan.MaxValue,
                MaxReceivedMessageSize = 2147483647
            };

            // Every reader quota is lifted to Int32.MaxValue to match MaxReceivedMessageSize, so
            // deep or large XML replies are not rejected.
            var quotas = new XmlDictionaryReaderQuotas();
            quotas.MaxArrayLength = Int32.MaxValue;
            quotas.MaxBytesPerRead = Int32.MaxValue;
            quotas.MaxDepth = Int32.MaxValue;
            quotas.MaxNameTableCharCount = Int32.MaxValue;
            quotas.MaxStringContentLength = Int32.MaxValue;

            binding.ReaderQuotas = quotas;
            
            if (binding.ReliableSession != null)
            {
                binding.ReliableSession.InactivityTimeout = TimeSpan.MaxValue;
            }

            binding.Security.Mode = SecurityMode.Transport;
            // The SPN names the host that the URL names, "SnapDrive/<host>".
            spnIdentity = string.Format("{0}/{1}", ProxyName, new Uri(endpointURL).Host);
           
            var serviceEndpoint = new EndpointAddress(new Uri(endpointURL), EndpointIdentity.CreateSpnIdentity(spnIdentity));
            channelFactory = new ChannelFactory<T>(binding, serviceEndpoint);

            // The channel uses Windows credentials under transport security, and delegation lets
            // the service act as the caller toward further machines.
            channelFactory.Credentials.Windows.AllowedImpersonationLevel = System.Security.Principal.TokenImpersonationLevel.Delegation;

            if (channelFactory != null && channelFactory.Endpoint != null && channelFactory.Endpoint.Contract != null)
            {
                // Serializer behaviors are adjusted before channelFactory.Open(), which builds the
                // client runtime from the contract description.
                SetSmDataContractSerializerBehavior(channelFactory.Endpoint.Contract);
            }

            channelFactory.Open();
            channel = channelFactory.CreateChannel();

            channel.OperationTimeout = TimeSpan.FromMilliseconds(Int32.MaxValue);
            // On a fresh channel the removal does nothing; together the two lines leave exactly
            // one subscription.
            channel.Faulted -= new EventHandler(OnChannelFaulted);
            channel.Faulted += new EventHandler(OnChannelFaulted);
            // Open is called explicitly, so a connection or authentication failure surfaces here,
            // inside OpenServiceChannel, rather than on the first service call.
            channel.Open();
        }
    }
}
