/*
 * Forwards admin requests over WCF net.tcp to one of two service endpoints, an SMB one and a SAN
 * one, chosen per call. The choice comes from SDAdmin_v1_0ProxyHelper, whose rules are either
 * fixed for a request type or depend on the request's storage resource through ProxyHelper.
 * GetChannel creates each channel lazily under a lock on the instance and keeps it in the SMBProxy
 * or SANProxy property inherited from SdProxy. It replaces a channel once it has faulted, and the
 * base class disposes both channels when the proxy is disposed.
 */
using System;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Proxy
{
    /// <summary>
    /// Main proxy class for SDAdmin_v1_0Interface.
    /// </summary>
    public class SDAdmin_v1_0Proxy : SdProxy<SDAdmin_v10Channel>, SDAdmin_v10
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SDAdmin_v1_0Proxy"/> class.
        /// </summary>
        public SDAdmin_v1_0Proxy()
            : base()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SDAdmin_v1_0Proxy" /> class.
        /// </summary>
        /// <param name="host">Host machine to use in connecting to the SDProxy service (default is localhost).</param>
        /// <param name="port">Port number to use for the connecting (default is 808).</param>
        public SDAdmin_v1_0Proxy(string host, int port)
            : base(host, port)
        {
        }

        /// <summary>
        /// Get proxy channel based on context
        /// </summary>
        /// <param name="smbContext">if set to <c>true</c> [smb context].</param>
        /// <returns></returns>
        protected SdChannel<SDAdmin_v10Channel> GetChannel(bool smbContext)
        {
            lock (this)
            {
                // The two channels live side by side, so a proxy that serves both kinds of request
                // holds up to two connections to the same host and port.
                if (smbContext)
                {
                    if (SMBProxy == null)
                    {
                        // The address is a template with host and port placeholders, handed to the
                        // factory together with Host and Port.
                        SMBProxy = SdProxyFactory.GetAdminProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDAdminNext");
                    }
                    else if (SMBProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        // Only the Faulted state triggers replacement. The old channel is disposed
                        // before the new one is created so its connection is released, and a
                        // channel in any other state is returned as is.
                        SMBProxy.Dispose();
                        SMBProxy = SdProxyFactory.GetAdminProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDAdminNext");
                    }
                    return SMBProxy;
                }
                else
                {
                    if (SANProxy == null)
                    {
                        SANProxy = SdProxyFactory.GetAdminProxy(Host, Port, @"net.tcp://{0}:{1}/SnapDrive/SDAdmin/v_10");
                    }
                    else if (SANProxy.Channel.State == System.ServiceModel.CommunicationState.Faulted)
                    {
                        SANProxy.Dispose();
                        SANProxy = SdProxyFactory.GetAdminProxy(Host, Port, "net.tcp://{0}:{1}/SnapDrive/SDAdmin/v_10");
                    }
                    return SANProxy;
                }
            }
        }

        public SDAdminAPIProxyResponse SDAdminAPIProxy(SDAdminAPIProxyRequest request)
        {
            throw new NotImplementedException();
        }

        public SDAdminLicenseListInfoResponse SDAdminLicenseListInfo(SDAdminLicenseListInfoRequest request)
        {
            throw new NotImplementedException();
        }

        public SDAdminLicenseSetResponse SDAdminLicenseSet(SDAdminLicenseSetRequest request)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// sends license product info
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public SDAdminProductListInfoResponse SDAdminProductListInfo(SDAdminProductListInfoRequest request)
        {
            // The helper returns false for every product list request, so this call always goes to
            // the SAN endpoint.
            bool isSmbContext = SDAdmin_v1_0ProxyHelper.IsSmbContext(request);
            return GetChannel(isSmbContext).Proxy.SDAdminProductListInfo(request);
        }

        public SDAdminProductSetConfigResponse SDAdminProductSetConfig(SDAdminProductSetConfigRequest request)
        {
            throw new NotImplementedException();
        }

        public SDAdminSendAutosupportResponse SDAdminSendAutosupport(SDAdminSendAutosupportRequest request)
        {
            // Routed by the request's storage resource; a missing request or resource, or an error
            // while inspecting it, selects SMB.
            bool isSmbContext = SDAdmin_v1_0ProxyHelper.IsSmbContext(request);
            return GetChannel(isSmbContext).Proxy.SDAdminSendAutosupport(request);
        }

        public SDAdminSetStorageSystemCredentialsResponse SDAdminSetStorageSystemCredentials(SDAdminSetStorageSystemCredentialsRequest request)
        {
            throw new NotImplementedException();
        }

        public SDIsServiceLicensedOnStorageSystemResponse SDIsServiceLicensedOnStorageSystem(SDIsServiceLicensedOnStorageSystemRequest request)
        {
            // Always SMB, because the helper ignores the request contents.
            bool isSmbContext = SDAdmin_v1_0ProxyHelper.IsSmbContext(request);
            return GetChannel(isSmbContext).Proxy.SDIsServiceLicensedOnStorageSystem(request);
        }
    }

    public static class SDAdmin_v1_0ProxyHelper
    {
        public static bool IsSmbContext(SDAdminSendAutosupportRequest request)
        {
            try
            {
                // A null request or null StorageResource defaults to SMB, and the catch below does
                // the same for any exception thrown during classification.
                if ((request == null) || (request.StorageResource == null))
                    return true;
                return ProxyHelper.IsSmbContext(request.StorageResource);
            }
            catch
            {
                return true;
            }
        }

        public static bool IsSmbContext(SDAdminProductListInfoRequest request)
        {
            return false;
        }

        public static bool IsSmbContext(SDIsServiceLicensedOnStorageSystemRequest request)
        {
            return true;
        }
    }
}
