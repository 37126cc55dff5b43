/*
 * Serves the admin service contract by passing three kinds of request to static managers:
 * web-services info to VersionManager, autosupport sending to EmsAutosupportManager, and
 * storage-system licence checks to LicenseManager. Each of these methods writes a begin log entry
 * before the call and an end entry in a finally block, so the end entry is written even when the
 * manager throws. Exceptions are not caught here and reach the caller. The other members throw
 * NotSupportedException for every request.
 */
using System;
using System.ServiceModel;
using SnapDrive.Pelnetia.Core;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.ServiceProviders
{
    /// <summary>
    /// One set of public methods implements both contract interfaces, so a client of either
    /// interface gets the same behaviour.
    /// </summary>
    public class SDAdminServiceProvider : SDAdmin, SDAdmin_v10
    {
        #region SDAdmin Services

        public SDAdminGetWebServicesInfoResponse SDAdminGetWebServicesInfo(SDAdminGetWebServicesInfoRequest request)
        {
            SDAdminGetWebServicesInfoResponse response;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // The manager's response is returned as is, and the request is not checked here,
                // so null handling is up to the manager.
                response = VersionManager.GetWebServicesInfo(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        public SDAdminSendAutosupportResponse SDAdminSendAutosupport(SDAdminSendAutosupportRequest request)
        {
            SDAdminSendAutosupportResponse response;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                response = EmsAutosupportManager.SendEmsAutosupport(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        public SDAdminAPIProxyResponse SDAdminAPIProxy(SDAdminAPIProxyRequest request)
        {
            throw new NotSupportedException();
        }

        public SDAdminLicenseListInfoResponse SDAdminLicenseListInfo(SDAdminLicenseListInfoRequest request)
        {
            throw new NotSupportedException();
        }

        public SDAdminLicenseSetResponse SDAdminLicenseSet(SDAdminLicenseSetRequest request)
        {
            throw new NotSupportedException();
        }

        public SDAdminProductListInfoResponse SDAdminProductListInfo(SDAdminProductListInfoRequest request)
        {
            throw new NotSupportedException();
        }

        public SDAdminProductSetConfigResponse SDAdminProductSetConfig(SDAdminProductSetConfigRequest request)
        {
            throw new NotSupportedException();
        }

        public SDAdminSetStorageSystemCredentialsResponse SDAdminSetStorageSystemCredentials(SDAdminSetStorageSystemCredentialsRequest request)
        {
            throw new NotSupportedException();
        }

        public SDIsServiceLicensedOnStorageSystemResponse SDIsServiceLicensedOnStorageSystem(SDIsServiceLicensedOnStorageSystemRequest request)
        {
            SDIsServiceLicensedOnStorageSystemResponse response;
            try
            {
                PelnetiaLogger.LogBeginFunction();
                response = LicenseManager.IsServiceLicensedOnStorageSystem(request);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }
        #endregion
    }
}
