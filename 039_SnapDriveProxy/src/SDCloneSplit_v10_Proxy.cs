/*
 * Forwards clone split requests over WCF net.tcp to either the SMB clone split management endpoint
 * or the SAN v_10 endpoint. Each forwarded operation classifies its StorageResources list through
 * ProxyHelper, which looks only at the first resource. GetChannel then returns the matching cached
 * channel from SdProxy, creating it on first use and recreating it after a fault, under a lock on
 * the instance.
 */
using System;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// Main proxy class for SDCloneSplit_v1_0Interface.
    /// </summary>
    public class SDCloneSplit_v10_Proxy : SdProxy<SDCloneSplit_v10Channel>, SDCloneSplit_v10
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SDCloneSplit_v10_Proxy"/> class.
        /// </summary>
        public SDCloneSplit_v10_Proxy()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDCloneSplit_v10_Proxy" /> class.
        /// </summary>
        /// <param name="host">Host machine to use in connecting to the SDProxy service (default is localhost).</param>
        /// <param name="port">Port number to use for the connecting (default is 808).</param>
        public SDCloneSplit_v10_Proxy(string host, int port)
            : base(host, port)
        {
        }

        /// <summary>
        /// Get proxy channel based on context
        /// </summary>
        /// <param name="smbContext">if set to <c>true</c> [smb context].</param>
        /// <returns></returns>
        protected SdChannel<SDCloneSplit_v10Channel> GetChannel(bool smbContext)
        {
            lock (this)
            {
                // Both branches follow one rule: build the channel on first use, dispose and
                // rebuild it only when it is Faulted, and otherwise reuse it.
                if (smbContext)
                {
                    if (SMBProxy == null)
                    {
                        SMBProxy = SdProxyFactory.GetCloneSplitProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDCloneSplitManagement");
                    }
                    else if (SMBProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        SMBProxy.Dispose();
                        SMBProxy = SdProxyFactory.GetCloneSplitProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDCloneSplitManagement");
                    }
                    return SMBProxy;
                }
                else
                {
                    if (SANProxy == null)
                    {
                        SANProxy = SdProxyFactory.GetCloneSplitProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDCloneSplit/v_10");
                    }
                    else if (SANProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        SANProxy.Dispose();
                        SANProxy = SdProxyFactory.GetCloneSplitProxy(Host, Port, "net.tcp://{0}:{1}/SnapDrive/SDCloneSplit/v_10");
                    }
                    return SANProxy;
                }
            }
        }

        public SDCloneSplitEstimateResponse SDCloneSplitEstimate(SDCloneSplitEstimateRequest request)
        {
            // The request is dereferenced before classification, so a null request throws here. A
            // null or empty StorageResources list routes to SMB, and a first resource of a
            // non-CIFS type routes to SAN.
            bool isSmbContext = ProxyHelper.IsSmbContext(request.StorageResources);
            return GetChannel(isSmbContext).Proxy.SDCloneSplitEstimate(request);
        }

        public SDCloneSplitStartResponse SDCloneSplitStart(SDCloneSplitStartRequest request)
        {
            // Start, Status and Stop all use the same rule, so they reach the same endpoint as
            // long as the same resource list is sent with each call.
            bool isSmbContext = ProxyHelper.IsSmbContext(request.StorageResources);
            return GetChannel(isSmbContext).Proxy.SDCloneSplitStart(request);
        }

        public SDCloneSplitStatusResponse SDCloneSplitStatus(SDCloneSplitStatusRequest request)
        {
            bool isSmbContext = ProxyHelper.IsSmbContext(request.StorageResources);
            return GetChannel(isSmbContext).Proxy.SDCloneSplitStatus(request);
        }

        public SDCloneSplitStopResponse SDCloneSplitStop(SDCloneSplitStopRequest request)
        {
            bool isSmbContext = ProxyHelper.IsSmbContext(request.StorageResources);
            return GetChannel(isSmbContext).Proxy.SDCloneSplitStop(request);
        }

        public SDCloneSplitResultResponse SDCloneSplitResult(SDCloneSplitResultRequest request)
        {
            throw new NotImplementedException();
        }
    }
}
