/*
 * Forwards SnapMirror and retention policy requests over WCF net.tcp to either the SMB
 * SnapshotRemote endpoint or the SAN v_1_3 endpoint. Status queries and all retention policy
 * operations are fixed to SMB. SnapMirror updates are classified by SDSnapRemote_v1_3ProxyHelper
 * from their relationships and storage resource. GetChannel keeps the two channels in the SdProxy
 * properties, building each on first use and rebuilding it after a fault. It holds a lock on the
 * instance, so concurrent callers share one channel per endpoint.
 */
using System;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// Main proxy class for SDSnapRemote_v1_3Interface.
    /// </summary>
    public class SDSnapRemote_v1_3Proxy : SdProxy<SDSnapRemote_v1_3Channel>, SDSnapRemote_v1_3
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SDSnapRemote_v1_3Proxy"/> class.
        /// </summary>
        public SDSnapRemote_v1_3Proxy()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDSnapRemote_v1_3Proxy" /> class.
        /// </summary>
        /// <param name="host">Host machine to use in connecting to the SDProxy service (default is localhost).</param>
        /// <param name="port">Port number to use for the connecting (default is 808).</param>
        public SDSnapRemote_v1_3Proxy(string host, int port)
            : base(host, port)
        {
        }

        /// <summary>
        /// Get proxy channel based on context
        /// </summary>
        /// <param name="smbContext">if set to <c>true</c> [smb context].</param>
        /// <returns></returns>
        protected SdChannel<SDSnapRemote_v1_3Channel> GetChannel(bool smbContext)
        {
            lock (this)
            {
                // Both branches follow one rule: create on first use, dispose and recreate only
                // when Faulted, and otherwise hand back the cached channel.
                if (smbContext)
                {
                    if (SMBProxy == null)
                    {
                        SMBProxy = SdProxyFactory.GetSnapRemoteProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SnapshotRemote");
                    }
                    else if (SMBProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        SMBProxy.Dispose();
                        SMBProxy = SdProxyFactory.GetSnapRemoteProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SnapshotRemote");
                    }
                    return SMBProxy;
                }
                else
                {
                    if (SANProxy == null)
                    {
                        SANProxy = SdProxyFactory.GetSnapRemoteProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_1_3");
                    }
                    else if (SANProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        SANProxy.Dispose();
                        SANProxy = SdProxyFactory.GetSnapRemoteProxy(Host, Port, "net.tcp://{0}:{1}/SnapDrive/SDSnapRemote/v_1_3");
                    }
                    return SANProxy;
                }
            }
        }

        public SDSnapmirrorBreakResponse SDSnapmirrorBreak(SDSnapmirrorBreakRequest request)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// To get the details of the Snapmirror
        /// </summary>
        public SDSnapmirrorGetStatusResponse SDSnapmirrorGetStatus(SDSnapmirrorGetStatusRequest request)
        {
            // Status queries are not classified; every one goes to the SMB endpoint.
            bool isSmbContext = true;
            return GetChannel(isSmbContext).Proxy.SDSnapmirrorGetStatus(request);
        }

        public SDSnapmirrorReleaseResponse SDSnapmirrorRelease(SDSnapmirrorReleaseRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapmirrorResyncResponse SDSnapmirrorResync(SDSnapmirrorResyncRequest request)
        {
            throw new NotImplementedException();
        }

        public SDSnapmirrorUpdateResponse SDSnapmirrorUpdate(SDSnapmirrorUpdateRequest request)
        {
            // Classified in the helper below: a request with any SnapMirror relationship goes to
            // SMB, and otherwise its storage resource decides.
            bool isSmbContext = SDSnapRemote_v1_3ProxyHelper.IsSmbContext(request);
            return GetChannel(isSmbContext).Proxy.SDSnapmirrorUpdate(request);
        }

        public SDRetentionPolicyRuleSetResponse SDRetentionPolicyRuleSet(SDRetentionPolicyRuleSetRequest request)
        {
            bool isSmbContext = SDSnapRemote_v1_3ProxyHelper.IsSmbContext(request);
            // The retention policy helpers return true unconditionally, so set, remove and get all
            // use the SMB channel.
            return GetChannel(isSmbContext).Proxy.SDRetentionPolicyRuleSet(request);
        }

        public SDRetentionPolicyRuleRemoveResponse SDRetentionPolicyRuleRemove(SDRetentionPolicyRuleRemoveRequest request)
        {
            bool isSmbContext = SDSnapRemote_v1_3ProxyHelper.IsSmbContext(request);
            return GetChannel(isSmbContext).Proxy.SDRetentionPolicyRuleRemove(request);
        }

        public SDRetentionPolicyRuleGetResponse SDRetentionPolicyRuleGet(SDRetentionPolicyRuleGetRequest request)
        {
            bool isSmbContext = SDSnapRemote_v1_3ProxyHelper.IsSmbContext(request);
            return GetChannel(isSmbContext).Proxy.SDRetentionPolicyRuleGet(request);
        }
    }

    public static class SDSnapRemote_v1_3ProxyHelper
    {
        public static bool IsSmbContext(SDSnapmirrorUpdateRequest request)
        {
            try
            {
                // A missing request or resource defaults to SMB before the relationships are
                // checked.
                if ((request == null) || (request.SDStorageResource == null))
                    return true;

                // A non-empty relationship array selects SMB whatever the resource type, e.g. a
                // request for a non-CIFS resource with one relationship still goes to SMB. A null
                // or empty array falls through to the resource test.
                if ((request.SnapMirrorRelationships != null) && (request.SnapMirrorRelationships.Length > 0))
                    return true;

                // Only at this point does the resource type matter: CIFS resources are checked by
                // name, and anything else is SAN.
                return ProxyHelper.IsSmbContext(request.SDStorageResource);
            }
            catch
            {
                // Any exception during classification also routes the update to SMB.
                return true;
            }
        }

        public static bool IsSmbContext(SDRetentionPolicyRuleSetRequest request)
        {
            return true;
        }

        public static bool IsSmbContext(SDRetentionPolicyRuleRemoveRequest request)
        {
            return true;
        }

        public static bool IsSmbContext(SDRetentionPolicyRuleGetRequest request)
        {
            return true;
        }
    }

}
