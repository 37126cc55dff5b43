using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Interfaces.Virtualization;
using System;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// This class is a factory for creating SnapDrive endpoint proxies for client applications.
    /// Please see individual methods to know how to obtain a specific custom endpoint proxy.
    /// </summary>
    public static class SdProxyFactory
    {
        /// <summary>
        /// returns the install port
        /// </summary>
        public static int GetInstallPort(string snapdriveServer)
        {
            // The local check compares "localhost" or the machine name without case. A null server
            // throws here. Any other name, including an IP address of this machine, is treated as
            // remote and its port is read from that host's registry.
            if (snapdriveServer.ToLower() == "localhost" || snapdriveServer.ToLower() == Environment.MachineName.ToLower())
            {
                return ProxyHelper.LocalInstallPort;
            }
            else
            {
                return ProxyHelper.GetRemoteRegistryPortNumber(snapdriveServer);
            }
        }

        /// <summary>
        /// returns the TCP proxy for the Snapshot service available on latest SnapDrive
        /// </summary>
        public static SdChannel<SDSnapshot_v1_1Channel> GetSnapshotProxy(string host = "localhost", int port = 808,
            string endpoint = EndpointUrls.snapshotUrl)
        {

            if (string.IsNullOrEmpty(endpoint))
            {
                endpoint = EndpointUrls.snapshotUrl;
            }
            var endpointAddress = string.Format(endpoint, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDSnapshot_v1_1Channel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// returns the TCP proxy for the Discovery service available on latest SnapDrive
        /// </summary>
        public static SdChannel<SDDiscovery_v10Channel> GetDiscoveryProxy(string host = "localhost", int port = 808,
            string endpoint = EndpointUrls.discoveryUrl)
        {
            if (string.IsNullOrEmpty(endpoint))
            {
                endpoint = EndpointUrls.discoveryUrl;
            }
            var endpointAddress = string.Format(endpoint, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDDiscovery_v10Channel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// Returns a proxy for the SDConfigurationService
        /// </summary>
        public static SdChannel<SDConfiguraitonChannel> GetConfigurationProxy(string host = "localhost", int port = 808)
        {
            var endpointAddress = string.Format(EndpointUrls.configurationUrl, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDConfiguraitonChannel>(endpointAddress);
            return sdChannel;
        }

        public static SdChannel<IVirtualMachineManagementChannel> GetVirtualizationProxy(string host = "localhost", int port = 808)
        {
            var endpointAddress = string.Format(EndpointUrls.virtualizationUrl, host, GetInstallPort(host));
            var sdChannel = new SdChannel<IVirtualMachineManagementChannel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// Returns a proxy for the SDStorageResolution
        /// </summary>
        public static SdChannel<SDStorageResolutionChannel> GetStorageResolutionProxy(string host = "localhost", int port = 808)
        {
            var endpointAddress = string.Format(EndpointUrls.storageResolutionUrl, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDStorageResolutionChannel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// Returns the Shadow Copy Management proxy available for clients of SnapDrive
        /// </summary>
        /// <param name="host">Name of the host where SnapDrive 7.0and higher is installed</param>
        /// <param name="port">SnapDrive port.</param>
        /// <returns>Custom Proxy SDCIFSShadowCopyManagementChannel object</returns>
        public static SdChannel<SDCIFSShadowCopyManagementChannel> GetShadowCopyManagementProxy(string host = "localhost", int port = 808)
        {
            var endpointAddress = string.Format(EndpointUrls.shadowCopyManagementUrl, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDCIFSShadowCopyManagementChannel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// Returns the SDProvisioningManagement custom proxy
        /// </summary>
        /// <param name="host">Name of the host where SnapDrive 7.0and higher is installed</param>
        /// <param name="port">SnapDrive port.</param>
        /// <returns>Custom Proxy SDProvisioningManagementChannel object</returns>
        public static SdChannel<SDProvisioningManagementChannel> GetProvisioningManagementProxy(string host = "localhost", int port = 808)
        {
            var endpointAddress = string.Format(EndpointUrls.provisioningManagementUrl, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDProvisioningManagementChannel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// returns the endpoint based on snapremote of latest snapdrive
        /// </summary>
        public static SdChannel<SDSnapRemote_v1_3Channel> GetSnapRemoteProxy(string host = "localhost", int port = 808, string endpoint = EndpointUrls.snapshotRemoteUrl)
        {
            if (string.IsNullOrEmpty(endpoint))
            {
                endpoint = EndpointUrls.snapshotRemoteUrl;
            }
            var endpointAddress = string.Format(endpoint, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDSnapRemote_v1_3Channel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// returns the endpoint based on SDAdminNext  of latest snapdrive
        /// </summary>
        public static SdChannel<SDAdmin_v10Channel> GetAdminProxy(string host = "localhost", int port = 808,string endpoint= EndpointUrls.admintUrl)
        {
            if (string.IsNullOrEmpty(endpoint))
            {
                endpoint = EndpointUrls.admintUrl;
            }
            var endpointAddress = string.Format(endpoint, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDAdmin_v10Channel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// returns the endpoint based on SDAdminInfo of latest snapdrive
        /// </summary>
        public static SdChannel<SDAdminChannel> GetSDAdminInfoProxy(string host = "localhost", int port = 808)
        {
            var endpointAddress = string.Format(EndpointUrls.admintUrlInfo, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDAdminChannel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// Unlike the snapshot and admin methods, a null or empty URL is not replaced with the
        /// default here, so string.Format throws for null.
        /// </summary>
        public static SdChannel<SDCloneSplit_v10Channel> GetCloneSplitProxy(string host = "localhost", int port = 808,
            string URL = EndpointUrls.cloneSplitUrl)
        {
            var endpointAddress = string.Format(URL, host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDCloneSplit_v10Channel>(endpointAddress);
            return sdChannel;
        }

        #region  New Proxy creator method

        /// <summary>
        /// Returns SdProxy for Snapshot scope
        /// </summary>
        public static SDSnapshot_v1_1Proxy GetSdSnapshotProxy(string host = "localhost", int port = 808)
        {
            return new SDSnapshot_v1_1Proxy(host, GetInstallPort(host));
        }

        /// <summary>
        /// Returns SdProxy for discovery scope
        /// </summary>
        public static SDDiscovery_v10Proxy GetSdDiscoveryProxy(string host = "localhost", int port = 808)
        {
            return new SDDiscovery_v10Proxy(host, GetInstallPort(host));
        }

        /// <summary>
        /// Returns SdProxy for SnapRemote scope
        /// </summary>
        public static SDSnapRemote_v1_3Proxy GetSdSnapRemoteProxy(string host = "localhost", int port = 808)
        {
            return new SDSnapRemote_v1_3Proxy(host, GetInstallPort(host));
        }

        /// <summary>
        /// Returns SdProxy for CloneSplit scope
        /// </summary>
        public static SDCloneSplit_v10_Proxy GetSDCloneSplitProxy(string host = "localhost", int port = 808)
        {
            return new SDCloneSplit_v10_Proxy(host, GetInstallPort(host));
        }

        public static SdChannel<SDDebugSystemChannel> GetSDDebugSystemProxy(string host = "localhost", int port = 808)
        {
            // The debug endpoint is written inline rather than taken from EndpointUrls.
            var endpointAddress = string.Format("net.tcp://{0}:{1}/SnapDrive/DebugSystem", host, GetInstallPort(host));
            var sdChannel = new SdChannel<SDDebugSystemChannel>(endpointAddress);
            return sdChannel;
        }

        /// <summary>
        /// Returns SdProxy for SDAdmin scope
        /// </summary>
        public static SDAdmin_v1_0Proxy GetSDAdminProxy(string host = "localhost", int port = 808)
        {
            return new SDAdmin_v1_0Proxy(host, GetInstallPort(host));
        }

        #endregion  New Proxy creator method
    }
}
