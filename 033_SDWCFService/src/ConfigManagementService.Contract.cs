using System;
using System.Collections.Generic;
using System.ServiceModel;
using SDManagedInterfaces;
using SDManagedServices;

namespace SDWCFService
{
    // The IConfigManagementService members this class did not implement against 012's contract.
    public partial class ConfigManagementService
    {
        /// <summary>The services hosted beside this one; each is served at its base URL (interface version 10).</summary>
        static readonly string[] HostedServices =
        {
            ServiceEndPointName.LUNProvisioningService, ServiceEndPointName.SnapShotManagementService,
            ServiceEndPointName.SnapVaultManagementService, ServiceEndPointName.iGroupManagementService,
            ServiceEndPointName.iSCSIManagementService, ServiceEndPointName.FCPManagementService,
            ServiceEndPointName.PathManagementService, ServiceEndPointName.TransportProtocolService,
            ServiceEndPointName.HyperVManagementService, ServiceEndPointName.ConfigManagementService
        };

        public virtual void GetDFMConfigList(out List<DFMConfig> DFMConfigBuffer)
        {
            DFMConfigBuffer = null;
            LogUtility.WriteLog("GetDFMConfigList called");
            LocalOnly("GetDFMConfigList");
            try
            {
                ApplicationRole.CheckUserValidity();
                DFMConfigBuffer = SnapDriveRegistryManager.EnumerateDFMServerConfig();
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("GetDFMConfigList thrown an exception Reason:- " + e.Message);
                throw new FaultException<SDResult>(new SDResult(e), e.Message);
            }
        }

        public virtual void SetDFMConfig(DFMConfig config)
        {
            LogUtility.WriteLog("SetDFMConfig called");
            LocalOnly("SetDFMConfig");
            try
            {
                ApplicationRole.CheckUserValidity();
                SnapDriveRegistryManager.SetDFMConfig(config);
            }
            catch (Exception e)
            {
                LogUtility.WriteLog("SetDFMConfig thrown an exception Reason:- " + e.Message);
                throw new FaultException<SDResult>(new SDResult(e), e.Message);
            }
        }

        /// <summary>
        /// The product version and, for each hosted service, its interface URL under the address this call came in
        /// on (".../SnapDrive/[SC/]ConfigManagementService" gives ".../SnapDrive/[SC/]LUNProvisioningService", ...).
        /// </summary>
        public virtual void GetWebServicesInfo(out GetWebServicesInfoResponse response)
        {
            LogUtility.WriteLog("GetWebServicesInfo called");
            Version version = typeof(ConfigManagementService).Assembly.GetName().Version;
            string baseUrl = "";
            if (OperationContext.Current != null && OperationContext.Current.IncomingMessageHeaders.To != null)
            {
                string to = OperationContext.Current.IncomingMessageHeaders.To.ToString();
                baseUrl = to.Substring(0, to.LastIndexOf('/') + 1);
            }
            List<SDWebServiceInfo> services = new List<SDWebServiceInfo>();
            foreach (string serviceName in HostedServices)
            {
                string name = serviceName.Substring(serviceName.LastIndexOf('.') + 1);
                services.Add(new SDWebServiceInfo
                {
                    ServiceName = serviceName,
                    Interfaces = new[] { new SDInterfaceInfo
                    {
                        InterfaceName = "I" + name,
                        Version = new SDVersionInfo { MajorVersion = 10, MajorVersionSpecified = true },
                        URLForInterface = new[] { baseUrl + name },
                        URLForWSDL = new string[0]
                    } }
                });
            }
            response = new GetWebServicesInfoResponse
            {
                SnapDriveVersion = new SDVersionInfo { MajorVersion = (uint)version.Major, MajorVersionSpecified = true, MinorVersion = (uint)version.Minor, MinorVersionSpecified = true },
                WebServicesInfo = services.ToArray()
            };
        }

        void LocalOnly(string operation)
        {
            if (!GetServerID().Equals(Helper.UniqueInstanceName))
            {
                SDResult result = new SDResult("This funtionality is availble only for localhost.", 1);
                LogUtility.WriteLog(operation + " thrown an exception Reason:- " + result._message);
                throw new FaultException<SDResult>(result, result._message);
            }
        }
    }
}
