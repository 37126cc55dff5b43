/*
 * Forwards discovery requests over WCF net.tcp to either the SMB discovery endpoint or the SAN
 * v_10 endpoint. SDDiscovery_v10ProxyHelper picks the endpoint per request type. File system lists
 * go by the first file system name, snapshot lists by the storage resource, and snapshot discovery
 * by the first snapshot's storage system name or access point. Each rule treats missing data or an
 * exception as SMB. GetChannel keeps one cached channel per endpoint in the SdProxy properties,
 * creating it lazily and rebuilding it after a fault under a lock on the instance.
 */
using System;
using System.Linq;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// Main proxy class for SDDiscovery_v1_0Interface.
    /// </summary>
    public class SDDiscovery_v10Proxy : SdProxy<SDDiscovery_v10Channel>, SDDiscovery_v10
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SDDiscovery_v10Proxy"/> class.
        /// </summary>
        public SDDiscovery_v10Proxy()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDDiscovery_v10Proxy" /> class.
        /// </summary>
        /// <param name="host">Host machine to use in connecting to the SDProxy service (default is localhost).</param>
        /// <param name="port">Port number to use for the connecting (default is 808).</param>
        public SDDiscovery_v10Proxy(string host, int port)
            : base(host, port)
        {
        }

        /// <summary>
        /// Get proxy channel based on context
        /// </summary>
        /// <param name="smbContext">if set to <c>true</c> [smb context].</param>
        /// <returns></returns>
        protected SdChannel<SDDiscovery_v10Channel> GetChannel(bool smbContext)
        {
            lock (this)
            {
                if (smbContext)
                {
                    if (SMBProxy == null)
                    {
                        SMBProxy = SdProxyFactory.GetDiscoveryProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/Discovery");
                    }
                    else if (SMBProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        // A faulted channel cannot carry further calls, so it is disposed and
                        // replaced with a fresh one at the same address.
                        SMBProxy.Dispose();
                        SMBProxy = SdProxyFactory.GetDiscoveryProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/Discovery");
                    }
                    return SMBProxy;
                }
                else
                {
                    if (SANProxy == null)
                    {
                        SANProxy = SdProxyFactory.GetDiscoveryProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDDiscovery/v_10");
                    }
                    else if (SANProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        SANProxy.Dispose();
                        SANProxy = SdProxyFactory.GetDiscoveryProxy(Host, Port, "net.tcp://{0}:{1}/SnapDrive/SDDiscovery/v_10");
                    }
                    return SANProxy;
                }
            }
        }

        public SDDiscoveryBaseDeviceListInfoResponse SDDiscoveryBaseDeviceListInfo(SDDiscoveryBaseDeviceListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryDiskGroupListInfoResponse SDDiscoveryDiskGroupListInfo(SDDiscoveryDiskGroupListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryFileSystemListInfoResponse SDDiscoveryFileSystemListInfo(SDDiscoveryFileSystemListInfoRequest request)
        {
            bool isSmbContext = SDDiscovery_v10ProxyHelper.IsSmbContext(request);
            // Routed by the first file system name, so a batch mixing share paths and local paths
            // goes wholly to the endpoint its first name selects.
            return GetChannel(isSmbContext).Proxy.SDDiscoveryFileSystemListInfo(request);
        }

        public SDDiscoveryGetInfoResponse SDDiscoveryGetInfo(SDDiscoveryGetInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryInitiatorListInfoResponse SDDiscoveryInitiatorListInfo(SDDiscoveryInitiatorListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryInitiatorTargetListInfoResponse SDDiscoveryInitiatorTargetListInfo(SDDiscoveryInitiatorTargetListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoverySnapshotListInfoResponse SDDiscoverySnapshotListInfo(SDDiscoverySnapshotListInfoRequest request)
        {
            bool isSmbContext = SDDiscovery_v10ProxyHelper.IsSmbContext(request);
            // Routed by the single storage resource on the request through ProxyHelper's resource
            // rule.
            return GetChannel(isSmbContext).Proxy.SDDiscoverySnapshotListInfo(request);
        }

        public SDDiscoverSnapshotsResponse SDDiscoverSnapshots(SDDiscoverSnapshotsRequest request)
        {
            bool isSmbContext = SDDiscovery_v10ProxyHelper.IsSmbContext(request);
            // Routed by the first snapshot only; the remaining snapshots in the request follow it
            // to the same endpoint.
            return GetChannel(isSmbContext).Proxy.SDDiscoverSnapshots(request);
        }

        public SDDiscoveryStorageResourceListInfoResponse SDDiscoveryStorageResourceListInfo(SDDiscoveryStorageResourceListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDDiscoveryVolumeListInfoResponse SDDiscoveryVolumeListInfo(SDDiscoveryVolumeListInfoRequest request)
        {
            throw new NotImplementedException();
        }
    }

    public static class SDDiscovery_v10ProxyHelper
    {
        public static bool IsSmbContext(SDDiscoveryFileSystemListInfoRequest request)
        {
            try
            {
                // Only the first name is examined; a null or empty array, or an empty first name,
                // selects SMB.
                if ((request == null) || (request.FileSystemNames == null) || 
                        (request.FileSystemNames.Count() <= 0) || string.IsNullOrEmpty(request.FileSystemNames[0]))
                    return true;
                // The name goes through path classification, e.g. "\\filer\share" is SMB and
                // "C:\mnt\data" is SAN. A name that Uri cannot parse is SAN only when it is a
                // volume GUID path or a drive letter.
                return ProxyHelper.IsSmbContext(request.FileSystemNames[0]);
            }
            catch
            {
                return true;
            }
        }

        public static bool IsSmbContext(SDDiscoverySnapshotListInfoRequest request)
        {
            try
            {
                // A null request or resource selects SMB; otherwise a CIFS resource is judged by
                // its name and any other type is SAN.
                if ((request == null) || (request.StorageResource == null))
                    return true;
                return ProxyHelper.IsSmbContext(request.StorageResource);
            }
            catch
            {
                return true;
            }
        }

        public static bool IsSmbContext(SDDiscoverSnapshotsRequest request)
        {
            try
            {
                if ((request == null) || (request.Snapshots == null) || 
                        (request.Snapshots.Count() <= 0))
                    return true;
                // A first snapshot that names a storage system goes to SMB without its access
                // point being looked at; only snapshots with no storage system name are classified
                // by AccessPoint.
                if (!string.IsNullOrEmpty(request.Snapshots[0].StorageSystemName))
                    return true;
                // A null first snapshot throws before this point and the catch returns SMB; a null
                // or empty AccessPoint also counts as SMB.
                return ProxyHelper.IsSmbContext(request.Snapshots[0].AccessPoint);
            }
            catch
            {
                return true;
            }
        }
    }
}
