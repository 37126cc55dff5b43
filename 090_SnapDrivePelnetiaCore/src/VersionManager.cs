/*
 * Reports the version of the running assembly together with a fixed catalog of local web service
 * endpoints. GetWebServicesInfo reads the executing assembly's version and converts it with
 * GetVersionFromVersionInfo. It then gets from GetWebserviceInfo a map from service name to
 * interface name and URL, and turns each entry into a WebServiceInfo whose interfaces all carry
 * that version. GetWebserviceInfo builds every URL as a net.tcp address on localhost, using a
 * single port read from the local registry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnapDrive.Pelnetia.Common.Infrastructure;
using SnapDrive.Pelnetia.Common.Logging;
using SnapDrive.Pelnetia.Interfaces;
using System.Reflection;

namespace SnapDrive.Pelnetia.Core
{
    /// <summary>
    /// Provides the version and web service information
    /// </summary>
    public static class VersionManager
    {
        /// <summary>
        /// Registry key and value name holding the TCP port that every endpoint URL built in
        /// GetWebserviceInfo shares.
        /// </summary>
        private static readonly string WEBSVC_PORT_KEY = @"SYSTEM\CurrentControlSet\Services\SWSvc\Parameters";
        private static readonly string WEBSVC_PORT_VALUE = "WebServiceTCPPortNo";

        /// <summary>
        /// Population Web Service Info
        /// </summary>
        /// <param name="request">Get Web Services Info Request</param>
        /// <returns>Get Web Services Info Response</returns>
        public static SDAdminGetWebServicesInfoResponse GetWebServicesInfo(SDAdminGetWebServicesInfoRequest request)
        {
            // Created before the try so that the caller always gets a response object, even when
            // filling it in fails part way.
            SDAdminGetWebServicesInfoResponse response = new SDAdminGetWebServicesInfoResponse();
            try
            {
                PelnetiaLogger.LogBeginFunction();
                // Stays null when the assembly name is unavailable; that null is then stored both
                // in the response and in every interface.
                VersionInfo snapDriveVersion = null;
                // The executing assembly is the one containing this class, so the version reported
                // is this library's own version.
                Assembly asmbl = Assembly.GetExecutingAssembly();
                if (asmbl != null && asmbl.GetName() != null)
                {
                    snapDriveVersion = GetVersionFromVersionInfo(asmbl.GetName().Version);
                }
                response.SnapDriveVersion = snapDriveVersion;

                // Get Webservice information
                Dictionary<string, Dictionary<string, string>> webServicesInfoDick = GetWebserviceInfo();
                List<WebServiceInfo> webServicesInfo = new List<WebServiceInfo>();

                // Construct WebServicesInfo from webServicesInfoDick
                foreach (KeyValuePair<string, Dictionary<string, string>> webserviceInfo in webServicesInfoDick)
                {
                    // Each outer key, a service name, becomes one WebServiceInfo, and each inner
                    // pair becomes one InterfaceInfo under it; the Administration Service
                    // therefore gets two interfaces and every other service gets one.
                    WebServiceInfo webService = new WebServiceInfo();
                    webService.ServiceName = webserviceInfo.Key;
                    List<InterfaceInfo> interfaces = new List<InterfaceInfo>();
                    foreach (KeyValuePair<string, string> interfaceInfo in webserviceInfo.Value)
                    {
                        InterfaceInfo intrface = new InterfaceInfo();
                        // All interfaces share the single VersionInfo instance read above, not
                        // separate copies.
                        intrface.Version = snapDriveVersion;
                        intrface.InterfaceName = interfaceInfo.Key;
                        // Each interface gets a one-element URL array and an empty WSDL array
                        // rather than null.
                        intrface.URLForInterface = new string[] { interfaceInfo.Value };
                        intrface.URLForWSDL = new string[0];
                        interfaces.Add(intrface);
                    }

                    webService.Interfaces = interfaces.ToArray();
                    webServicesInfo.Add(webService);
                }

                // WebServicesInfo is assigned only after every service is built, so an exception
                // inside the loop leaves it unset; the catch below discards that exception and the
                // partly filled response is returned.
                response.WebServicesInfo = webServicesInfo.ToArray();
            }
            catch (Exception)
            {

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            return response;
        }

        /// <summary>
        /// Gets the Webservice info
        /// </summary>
        /// <returns>List of Webservice info</returns>
        /// If you need to add new Webservice type, add it to the following KeyValuePair lists
        private static Dictionary<string, Dictionary<string, string>> GetWebserviceInfo()
        {
            // Get the web service port number from this registry.
            string strWebServicePort = RegistryManager.GetLocalRegistryValue(WEBSVC_PORT_KEY, WEBSVC_PORT_VALUE);
            // These service names are the outer dictionary keys and must stay distinct, because
            // Dictionary.Add throws on a duplicate key.
            string wsTypeSnapshot = "Snapshot Service";
            string wsTypeDiscovery = "Discovery Service";
            string wsTypeVirtualization = "Virtualization Service";
            string wsTypeConfiguration = "Configuration Service";
            string wsTypeStorageResolution = "StorageResolution Service";
            string wsTypeCifsShadowCopy = "CIFS ShadowCopy Service";
            string wsSnapRemote = "SnapRemote Service";
            string wsAdmin = "Administration Service";
            string wsProvisioning = "Provisioning Service";

            KeyValuePair<string, string> soapInterfaceSnapshot = new KeyValuePair<string, string>
                ("SDSnapshot_v1_1", string.Format("net.tcp://localhost:{0}/SnapDrive/Snapshot", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceDiscovery = new KeyValuePair<string, string>
                ("SDDiscovery_v10", string.Format("net.tcp://localhost:{0}/SnapDrive/Discovery", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceVirtualization = new KeyValuePair<string, string>
                ("SnapDrive.Pelnetia.Interfaces.Virtualization.IVirtualMachineManagement",
                string.Format("net.tcp://localhost:{0}/SnapDrive/Virtualization", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceConfiguration = new KeyValuePair<string, string>
                ("SnapDrive.Pelnetia.Interfaces.SDConfiguraiton",
                string.Format("net.tcp://localhost:{0}/SnapDrive/Configuration", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceStorageResolution = new KeyValuePair<string, string>
                ("SnapDrive.Pelnetia.Interfaces.SDStorageResolution",
                string.Format("net.tcp://localhost:{0}/SnapDrive/StorageResolution", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceCifsShadowCopy = new KeyValuePair<string, string>
                ("SnapDrive.Pelnetia.Interfaces.SDCIFSShadowCopyManagement",
                string.Format("net.tcp://localhost:{0}/SnapDrive/CIFSShadowCopyManagement", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceSnapRemove = new KeyValuePair<string, string>
                ("SDSnapRemote_v1_3",
                string.Format("net.tcp://localhost:{0}/SnapDrive/SnapshotRemote", strWebServicePort));

            // The Administration Service exposes two interfaces, SDAdmin_v10 and SDAdmin, on
            // separate paths of the same port.
            KeyValuePair<string, string> soapInterfaceAdmin1 = new KeyValuePair<string, string>
                                                                        ("SDAdmin_v10",
                                                                        string.Format("net.tcp://localhost:{0}/SnapDrive/SDAdminNext", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceAdmin = new KeyValuePair<string, string>
                                                                       ("SDAdmin",
                                                                       string.Format("net.tcp://localhost:{0}/SnapDrive/SDAdminInfo", strWebServicePort));
            KeyValuePair<string, string> soapInterfaceProvisioning = new KeyValuePair<string, string>
                                                                      ("SnapDrive.Pelnetia.Interfaces.SDProvisioningManagement",
                                                                      string.Format("net.tcp://localhost:{0}/SnapDrive/ProvisioningManagement", strWebServicePort));

            // A service's inner dictionary must be added before its interfaces, since the indexer
            // throws KeyNotFoundException for a missing key.
            Dictionary<string, Dictionary<string, string>> webServiceInfo = new Dictionary<string, Dictionary<string, string>>();

            webServiceInfo.Add(wsTypeSnapshot, new Dictionary<string, string>());
            webServiceInfo[wsTypeSnapshot].Add(soapInterfaceSnapshot.Key, soapInterfaceSnapshot.Value);

            webServiceInfo.Add(wsTypeDiscovery, new Dictionary<string, string>());
            webServiceInfo[wsTypeDiscovery].Add(soapInterfaceDiscovery.Key, soapInterfaceDiscovery.Value);

            webServiceInfo.Add(wsTypeVirtualization, new Dictionary<string, string>());
            webServiceInfo[wsTypeVirtualization].Add(soapInterfaceVirtualization.Key, soapInterfaceVirtualization.Value);

            webServiceInfo.Add(wsTypeConfiguration, new Dictionary<string, string>());
            webServiceInfo[wsTypeConfiguration].Add(soapInterfaceConfiguration.Key, soapInterfaceConfiguration.Value);

            webServiceInfo.Add(wsTypeStorageResolution, new Dictionary<string, string>());
            webServiceInfo[wsTypeStorageResolution].Add(soapInterfaceStorageResolution.Key, soapInterfaceStorageResolution.Value);

            webServiceInfo.Add(wsTypeCifsShadowCopy, new Dictionary<string, string>());
            webServiceInfo[wsTypeCifsShadowCopy].Add(soapInterfaceCifsShadowCopy.Key, soapInterfaceCifsShadowCopy.Value);

            webServiceInfo.Add(wsSnapRemote, new Dictionary<string, string>());
            webServiceInfo[wsSnapRemote].Add(soapInterfaceSnapRemove.Key, soapInterfaceSnapRemove.Value);

            webServiceInfo.Add(wsAdmin, new Dictionary<string, string>());
            // These two Add calls go into one inner dictionary, so the two interface names must
            // differ or the second call throws.
            webServiceInfo[wsAdmin].Add(soapInterfaceAdmin1.Key, soapInterfaceAdmin1.Value);
            webServiceInfo[wsAdmin].Add(soapInterfaceAdmin.Key, soapInterfaceAdmin.Value);

            webServiceInfo.Add(wsProvisioning, new Dictionary<string, string>());
            webServiceInfo[wsProvisioning].Add(soapInterfaceProvisioning.Key, soapInterfaceProvisioning.Value);

            return webServiceInfo;
        }

        /// <summary>
        /// Utility to get the VersionInfo data type from a System.Version
        /// </summary>
        /// <param name="version">version type</param>
        /// <returns>VersionInfo type of version</returns>
        private static VersionInfo GetVersionFromVersionInfo(System.Version version)
        {
            return new VersionInfo()
            {
                BuildNumber = (uint)version.Build,
                BuildNumberSpecified = true,
                MajorVersion = (uint)version.Major,
                MajorVersionSpecified = true,
                MinorVersion = (uint)version.Minor,
                MinorVersionSpecified = true,
                SubMinorVersion = (uint)version.MinorRevision,
                SubMinorVersionSpecified = true,
            };
        }
    }
}
