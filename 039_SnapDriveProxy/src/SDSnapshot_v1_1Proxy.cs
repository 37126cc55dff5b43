/*
 * Routes each snapshot request to one of two cached service channels, chosen by whether the
 * request is judged to be in an SMB context. The helper overloads look only at the first relevant
 * element of each request kind and pass it to ProxyHelper.IsSmbContext. They fall back to true,
 * which picks the SMB channel, on null input, empty input or any exception. The proxy then asks
 * GetChannel for the matching channel, which is built lazily under a lock and rebuilt when
 * faulted: SMB requests go to EndpointUrls.snapshotUrl and the rest go to the legacy v1_1 address.
 * On the non-SMB path some requests are trimmed before the call and some results are adjusted
 * after it.
 */
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Resources;
using System;
using System.Linq;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// Every overload answers true by default, so a null, empty or malformed request is sent to the
    /// SMB endpoint. An exception thrown inside ProxyHelper.IsSmbContext is treated the same way.
    /// </summary>
    public static class SDSnapshot_v1_1ProxyHelper
    {
        /// <summary>
        /// Create requests are judged by their whole StorageResources collection; a missing request
        /// or missing SnapshotCreateParams picks SMB.
        /// </summary>
        public static bool IsSmbContext(SDSnapshotCreateRequest request)
        {
            try
            {
                if (request == null || request.SnapshotCreateParams == null)
                {
                    return true;
                }

                return ProxyHelper.IsSmbContext(request.SnapshotCreateParams.StorageResources);
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Only the first restore parameter is examined. Its StorageResources decide when they are
        /// present and non-empty; otherwise the first snapshot's AccessPoint decides, and with no
        /// snapshots either the answer is true. A null first snapshot throws on .AccessPoint and
        /// lands in the catch, which also gives true.
        /// </summary>
        public static bool IsSmbContext(SDSnapshotRestoreRequest1 request)
        {
            try
            {
                if (request == null || request.SnapshotRestoreParams == null || request.SnapshotRestoreParams.Count() <= 0 || request.SnapshotRestoreParams[0] == null)
                {
                    return true;
                }

                if (request.SnapshotRestoreParams[0].StorageResources == null || request.SnapshotRestoreParams[0].StorageResources.Count() <= 0)
                {
                    
                    if (request.SnapshotRestoreParams[0].Snapshots == null || request.SnapshotRestoreParams[0].Snapshots.Count() <= 0)
                        return true;
                    else
                        return ProxyHelper.IsSmbContext(request.SnapshotRestoreParams[0].Snapshots[0].AccessPoint);
                }
                return ProxyHelper.IsSmbContext(request.SnapshotRestoreParams[0].StorageResources);
            }
            catch (Exception)
            {
                return true;
            }
        }

        public static bool IsSmbContext(SDSnapshotsRenameRequest request)
        {
            try
            {
                if (request == null || request.inParams == null || request.inParams.Length <= 0)
                {
                    return true;
                }

                // Rename requests are judged by the AccessPoint of the first entry's old snapshot;
                // a missing snapshot picks SMB.
                if (request.inParams[0].OldSnapshot == null)
                {
                    return true;
                }

                return ProxyHelper.IsSmbContext(request.inParams[0].OldSnapshot.AccessPoint);
            }
            catch (Exception)
            {
                return true;
            }
        }

        public static bool IsSmbContext(SDSnapshotsDeleteRequest request)
        {
            try
            {
                if (request == null || request.inParams == null || request.inParams.Length <= 0)
                {
                    return true;
                }

                // Delete requests are judged the same way, by the first entry's locator
                // AccessPoint.
                if (request.inParams[0].SnapshotLocator == null)
                {
                    return true;
                }

                return ProxyHelper.IsSmbContext(request.inParams[0].SnapshotLocator.AccessPoint);
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Connect requests are decided by the AccessPoint of the first snapshot to connect.
        /// </summary>
        public static bool IsSmbContext(SDSnapshotConnectRequest1 request)
        {
            try
            {
                if (request == null || request.SnapshotConnectParams == null || request.SnapshotConnectParams.SnapshotToConnect == null 
                    || request.SnapshotConnectParams.SnapshotToConnect.Count() <= 0 || request.SnapshotConnectParams.SnapshotToConnect[0] == null)
                {
                    return true;
                }

                return ProxyHelper.IsSmbContext(request.SnapshotConnectParams.SnapshotToConnect[0].AccessPoint);
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Disconnect requests are decided by the first storage resource alone, not by the whole
        /// list as in the create case.
        /// </summary>
        public static bool IsSmbContext(SDSnapshotDisconnectRequest1 request)
        {
            try
            {
                if (request == null || request.StorageResources == null || request.StorageResources.Count() <= 0 || request.StorageResources[0] == null)
                {
                    return true;
                }

                return ProxyHelper.IsSmbContext(request.StorageResources[0]);
            }
            catch (Exception)
            {
                return true;
            }
        }
    }

    /// <summary>
    /// This proxy class provides all APIs for <b>Snapshot</b> management.
    /// </summary>
    public class SDSnapshot_v1_1Proxy : SdProxy<SDSnapshot_v1_1Channel>, SDSnapshot_v1_1
    {
        public SDSnapshot_v1_1Proxy()
        {

        }

        public SDSnapshot_v1_1Proxy(string host, int port)
            : base(host, port)
        {

        }

        /// <summary>
        /// Returns the cached channel for the chosen context, creating it on first use and
        /// replacing it when its WCF state is Faulted. The lock keeps concurrent callers from
        /// building two channels for the same slot. A channel in any other state is returned as it
        /// is.
        /// </summary>
        protected SdChannel<SDSnapshot_v1_1Channel> GetChannel(bool smbContext)
        {
            lock (this)
            {
                if (smbContext)
                {
                    if (SMBProxy == null)
                    {
                        // SMB requests use the current snapshot address.
                        SMBProxy = SdProxyFactory.GetSnapshotProxy(Host, Port, EndpointUrls.snapshotUrl);
                    }
                    else if (SMBProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        // The faulted wrapper is disposed, which also closes its channel factory,
                        // before a fresh one is built.
                        SMBProxy.Dispose();
                        SMBProxy = SdProxyFactory.GetSnapshotProxy(Host, Port, EndpointUrls.snapshotUrl);
                    }
                    return SMBProxy;
                }
                else
                {
                    if (SANProxy == null)
                    {
                        // Other requests use the legacy v1_1 snapshot address.
                        SANProxy = SdProxyFactory.GetSnapshotProxy(Host, Port, LegacyEndpointUrls.SnapShotServiceBaseAddress_v1_1);
                    }
                    else if (SANProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        SANProxy.Dispose();
                        SANProxy = SdProxyFactory.GetSnapshotProxy(Host, Port, LegacyEndpointUrls.SnapShotServiceBaseAddress_v1_1);
                    }
                    return SANProxy;
                }
            }
        }

        public SDSnapshotCreateResponse SDSnapshotCreate(SDSnapshotCreateRequest request)
        {
            bool smbContext = SDSnapshot_v1_1ProxyHelper.IsSmbContext(request);

            return GetChannel(smbContext).Proxy.SDSnapshotCreate(request);
        }

        /// <summary>
        /// This operation, like the other single-item, capability and job calls below, is not
        /// forwarded and throws NotSupportedException in either context.
        /// </summary>
        public SDSnapshotDeleteResponse SDSnapshotDelete(SDSnapshotDeleteRequest request)
        {
            throw new NotSupportedException();
        }

        public SDSnapshotsDeleteResponse SDSnapshotsDelete(SDSnapshotsDeleteRequest request)
        {
            bool smbContext = SDSnapshot_v1_1ProxyHelper.IsSmbContext(request);
            if (smbContext)
            {
                return GetChannel(smbContext).Proxy.SDSnapshotsDelete(request);
            }
            else
            {
                // On the non-SMB path, every delete result whose Message.SDError equals 1 is
                // rewritten to 0 in the returned response. Other values, and results with no
                // Message, are left as they are; for example, errors 1, 5, 1 come back as 0, 5, 0.
                SDSnapshotsDeleteResponse sdSnapshotsDeleteResponse = GetChannel(smbContext).Proxy.SDSnapshotsDelete(request);

                if (sdSnapshotsDeleteResponse != null && sdSnapshotsDeleteResponse.deleteResults != null)
                {
                    foreach (SnapshotDeleteResult result in sdSnapshotsDeleteResponse.deleteResults)
                    {
                        if(result.Message != null && 1 == result.Message.SDError)
                        {
                            result.Message.SDError = 0;
                        }
                    }
                }

                return sdSnapshotsDeleteResponse;
            }
        }

        public SDSnapshotCanCreateFlexCloneResponse SDSnapshotCanCreateFlexClone(SDSnapshotCanCreateFlexCloneRequest request)
        {
            throw new NotSupportedException();
        }

        public SDSnapshotCapabilityInfoResponse SDSnapshotCapabilityInfo(SDSnapshotCapabilityInfoRequest request)
        {
            throw new NotSupportedException();
        }

        public SDSnapshotConnectResponse1 SDSnapshotConnect(SDSnapshotConnectRequest1 request)
        {
            bool smbContext = SDSnapshot_v1_1ProxyHelper.IsSmbContext(request);

            return GetChannel(smbContext).Proxy.SDSnapshotConnect(request);
        }

        public SDSnapshotJobResultResponse SDSnapshotJobResult(SDSnapshotJobResultRequest request)
        {
            throw new NotSupportedException();
        }

        public SDSnapshotJobStatusResponse SDSnapshotJobStatus(SDSnapshotJobStatusRequest request)
        {
            throw new NotSupportedException();
        }

        public SDSnapshotRenameResponse SDSnapshotRename(SDSnapshotRenameRequest request)
        {
            throw new NotSupportedException();
        }

        public SDSnapshotsRenameResponse SDSnapshotsRename(SDSnapshotsRenameRequest request)
        {
            bool smbContext = SDSnapshot_v1_1ProxyHelper.IsSmbContext(request);

            if (smbContext)
            {
                return GetChannel(smbContext).Proxy.SDSnapshotsRename(request);
            }
            else
            {
                // Applies the same rewrite of SDError 1 to 0 as in SDSnapshotsDelete, here to
                // renameResults.
                SDSnapshotsRenameResponse sDSnapshotsRenameResponse = GetChannel(smbContext).Proxy.SDSnapshotsRename(request);

                if (sDSnapshotsRenameResponse != null && sDSnapshotsRenameResponse.renameResults != null)
                {
                    foreach (SnapshotRenameResult result in sDSnapshotsRenameResponse.renameResults)
                    {
                        if (result.Message != null && 1 == result.Message.SDError)
                        {
                            result.Message.SDError = 0;
                        }
                    }
                }

                return  sDSnapshotsRenameResponse;
            }
        }

        public SDSnapshotRestoreResponse1 SDSnapshotRestore(SDSnapshotRestoreRequest1 request)
        {
            bool smbContext = SDSnapshot_v1_1ProxyHelper.IsSmbContext(request);

            // Before a non-SMB restore, each parameter holding more than one snapshot is cut down
            // to its first one, which changes the caller's request object in place; for example,
            // three locators become one. A parameter whose first locator is null keeps its whole
            // list.
            if (!smbContext 
                && request != null && request.SnapshotRestoreParams != null && request.SnapshotRestoreParams.Count() > 0 )
            {
                foreach (SnapshotRestoreParam1 param in request.SnapshotRestoreParams)
                {
                    if (param != null && param.Snapshots != null && param.Snapshots.Count() > 1 && param.Snapshots[0] != null)
                    {
                        param.Snapshots = new SnapshotLocator[] { param.Snapshots[0] };
                    }
                }
            }

            return GetChannel(smbContext).Proxy.SDSnapshotRestore(request);
        }

        public SDSnapshotDisconnectResponse1 SDSnapshotDisconnect(SDSnapshotDisconnectRequest1 request)
        {
            bool smbContext = SDSnapshot_v1_1ProxyHelper.IsSmbContext(request);

            return GetChannel(smbContext).Proxy.SDSnapshotDisconnect(request);
        }

        /// <summary>
        /// Attribute updates skip the context check and always use the SMB channel.
        /// </summary>
        public SDSnapshotSetAttributesResponse SDSnapshotSetAttributes(SDSnapshotSetAttributesRequest request)
        {
            return GetChannel(true).Proxy.SDSnapshotSetAttributes(request);
        }
    }

}
