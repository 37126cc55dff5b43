/*
 * Changes how the WCF service host applies its configuration, using two registry values. After the
 * base configuration loads, WS-HTTP endpoints that use message security with user-name credentials
 * can be switched to no security. An extra unsecured endpoint can also be added. The loop over the
 * configured endpoints remembers the address of a matching versioned dataset endpoint. A new
 * binding is then built, and one endpoint is added for each version found in that address, with
 * "Local" inserted before the version segment. The added address is kept in a static field that
 * GetURLToBypassAccessCheck returns. When HTTP security stays on, the service certificate is
 * loaded from a PFX file under the install path.
 */
using System;
using System.ComponentModel;
using System.Management.Automation;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace SDManagedInterfaces
{
    /// <summary>
    /// Implements a custom service host.
    /// Adjusts the security of http endpoints, adds unsecured local endpoints
    /// and sets the service certificate based on registry settings.
    /// </summary>
    public class SDAPIServiceHost : ServiceHost
    {
        /// <summary>
        /// Constructor for SDAPI ServiceHost. Internally, it calls service host
        /// constructor.
        /// </summary>
        /// <param name="serviceType">
        /// Type of service being instantiated.
        /// </param>
        /// <param name="baseAddresses">
        /// Array of addresses of base services.
        /// </param>
        public SDAPIServiceHost(Type serviceType, Uri[] baseAddresses)
            : base(serviceType, baseAddresses)
        {
        }

        /// <summary>
        /// Takes a singleton service instance instead of a service type; like the other
        /// constructors it only forwards its arguments to ServiceHost.
        /// </summary>
        public SDAPIServiceHost(Object Obj, Uri[] baseAddresses)
            : base(Obj, baseAddresses)
        {
        }

        public SDAPIServiceHost(Object Obj)
            : base(Obj)
        {
        }

        public SDAPIServiceHost()
            : base()
        {
        }


        /// <summary>
        /// Decides certificate to use based on registry settings.
        /// </summary>
        protected override void ApplyConfiguration()
        {

            // The base call loads the endpoints from configuration, and it has to run first
            // because everything below reads and edits this.Description.Endpoints.
            base.ApplyConfiguration();

            try
            {
                // Both values are compared with "1" further down, and any other value leaves the
                // matching feature enabled; a null value makes the Equals call throw, which the
                // catch block at the end logs.
                string httpSecurityDisabled =
                    SnapDriveRegistryManager.ReadParametersValue(
                    RegistryConstants.REG_VALUE_DISABLE_HTTP_SECURITY);
                string specialHttpEndPointDisabled =
                    SnapDriveRegistryManager.ReadParametersValue(
                    RegistryConstants.REG_VALUE_DISABLE_SPECIAL_HTTP_ENDPOINT);
                // Holds the matching endpoint address found by the loop; if it stays null, the
                // block that adds local endpoints does nothing.
                string specialHttpEndPointToClone = null;

                // Find http endpoints and change their security modes
                // based on registry configuration
                ServiceEndpointCollection endpoints = this.Description.Endpoints;
                foreach (ServiceEndpoint endPoint in endpoints)
                {
                    Binding binding = endPoint.Binding;
                    if (binding is WSHttpBinding)
                    {
                        // Store http endpoint to clone if enabled
                        if (!specialHttpEndPointDisabled.Equals("1"))
                        {
                            // This is a substring test, so any address containing one of the three
                            // dataset version paths qualifies.
                            if ((endPoint.Address.ToString().Contains(
                                "SDDataset/v_10")) || (
                                endPoint.Address.ToString().Contains(
                                "SDDataset/v_1_1")) || (
                                endPoint.Address.ToString().Contains("SDDataset/v_1_2")))
                            {
                                WSHttpBinding httpBinding = (WSHttpBinding)binding;
                                // This check runs before the security-disable step below, so an
                                // endpoint whose mode is set to None later in this same iteration
                                // has already been recorded.
                                if (httpBinding.Security.Mode == SecurityMode.Message &&
                                httpBinding.Security.Message.ClientCredentialType ==
                                MessageCredentialType.UserName)
                                {
                                    // When several endpoints match, each later match overwrites
                                    // the earlier one, so only the last address found is cloned.
                                    specialHttpEndPointToClone = string.Copy(endPoint.Address.ToString());
                                }
                            }
                        }

                        if (httpSecurityDisabled.Equals("1"))
                        {
                            // This is some important log information to be displayed always,
                            // so do not remove this logging statement
                            LogUtility.WriteLog("SnapDrive Service Http Security is Disabled.");

                            LogUtility.WriteLog("No need to set service certificate.");

                            // The cast cannot fail, because the enclosing test already established
                            // that the binding is a WSHttpBinding.
                            WSHttpBinding ethernetBinding = (WSHttpBinding)binding;
                            if (ethernetBinding.Security.Mode == SecurityMode.Message &&
                            ethernetBinding.Security.Message.ClientCredentialType == MessageCredentialType.UserName)
                            {
                                LogUtility.WriteLog(string.Format("Changing Security Mode for endpoint {0}",
                                endPoint.Address.ToString()));
                                // The binding object belongs to the endpoint's description, so
                                // this change takes effect when the host opens; endpoints with
                                // other modes or credential types keep their security.
                                ethernetBinding.Security.Mode = SecurityMode.None;
                                // This is some important log information to be displayed always,
                                // so do not remove this logging statement
                                LogUtility.WriteLog("SnapDrive service is starting with unsecure http endpoint.");
                            }
                        }
                    }
                }

                if (!specialHttpEndPointDisabled.Equals("1"))
                {
                    if (specialHttpEndPointToClone != null)
                    {
                        // Starts from the binding configuration named "wsHttpNone" and then
                        // lengthens each timeout by ten minutes over its configured value, so a
                        // one-minute open timeout becomes eleven minutes.
                        WSHttpBinding specialHttpBinding
                        = new WSHttpBinding("wsHttpNone");
                        specialHttpBinding.OpenTimeout = specialHttpBinding.OpenTimeout.Add(
                        TimeSpan.FromMinutes(10));
                        specialHttpBinding.CloseTimeout = specialHttpBinding.CloseTimeout.Add(
                        TimeSpan.FromMinutes(10));
                        specialHttpBinding.SendTimeout = specialHttpBinding.SendTimeout.Add(
                        TimeSpan.FromMinutes(10));
                        specialHttpBinding.ReceiveTimeout = specialHttpBinding.ReceiveTimeout.Add(
                        TimeSpan.FromMinutes(10));

                        // Security is forced off here, whatever the named binding configuration
                        // says.
                        specialHttpBinding.Security.Mode = SecurityMode.None;

                        int subStringIndex = 0;

                        // The three version searches run independently; for example, an address
                        // ending in SDDataset/v_1_1 becomes one ending in SDDatasetLocal/v_1_1,
                        // because "Local" goes in right before the slash.
                        subStringIndex
                        = specialHttpEndPointToClone.IndexOf("/v_10");
                        if (subStringIndex >= 0)
                        {
                            string specialEndPointAddress
                            = specialHttpEndPointToClone.Insert(subStringIndex, "Local");
                            // The contract name string has to resolve against the service's
                            // contracts; the one binding instance is shared by every endpoint
                            // added in this block.
                            AddServiceEndpoint
                            ("SDDataset_10.SDDataset_v10",
                            specialHttpBinding, specialEndPointAddress);
                            // The field is static, so every host in the process sees the last
                            // local address added.
                            URLToBypassAccessCheck = specialEndPointAddress;
                        }

                        subStringIndex
                        = specialHttpEndPointToClone.IndexOf("/v_1_1");
                        if (subStringIndex >= 0)
                        {
                            string specialEndPointAddress
                            = specialHttpEndPointToClone.Insert(subStringIndex, "Local");
                            AddServiceEndpoint
                            ("SDDataset_11.SDDataset_v1_1",
                            specialHttpBinding, specialEndPointAddress);
                            URLToBypassAccessCheck = specialEndPointAddress;
                        }

                        subStringIndex
                        = specialHttpEndPointToClone.IndexOf("/v_1_2");
                        if (subStringIndex >= 0)
                        {
                            string specialEndPointAddress
                            = specialHttpEndPointToClone.Insert(subStringIndex, "Local");
                            AddServiceEndpoint
                            ("SDDataset_12.SDDataset_v1_2",
                            specialHttpBinding, specialEndPointAddress);
                            URLToBypassAccessCheck = specialEndPointAddress;
                        }
                    }
                }

                // Set service certificate explicitly from SDService.pfx file
                // shipped with setup, if http security is enabled
                if (!httpSecurityDisabled.Equals("1"))
                {
                    // The install path is joined directly to the file name, so it has to end with
                    // a path separator.
                    string snapDriveInstallPath =
                        SnapDriveRegistryManager.GetSnapDriveInstallPath();

                    X509Certificate2 serviceCertificate =
                        new X509Certificate2(
                        string.Format(snapDriveInstallPath + "SDService.pfx"),
                        "PFX_PASSWORD_PLACEHOLDER");
                    if (serviceCertificate != null)
                    {
                        // Endpoints that use message security identify the service with this
                        // certificate.
                        this.Credentials.ServiceCertificate.Certificate =
                            serviceCertificate;
                        LogUtility.WriteLog(
                            "SnapDrive service certificate set from the file.");
                    }
                    else
                    {
                        LogUtility.WriteLog("SnapDrive service certificate is not set. " +
                            "Service may not start.");
                    }
                }
            }

            catch (Exception ex)
            {
                // Exceptions are logged and not rethrown, so the host goes on with whatever
                // changes were made before the failure.
                LogUtility.WriteLog("SDAPIServiceHost.ApplyConfiguration threw Exception. Reason: " + ex.Message);
                LogUtility.WriteLog("Service May not start.");
            }
        }

        /// <summary>
        /// Returns the address of the unsecured local endpoint.
        /// </summary>
        /// <returns></returns>
        public string GetURLToBypassAccessCheck()
        {
            // Returns null until some ApplyConfiguration run in the process has added a local
            // endpoint.
            return URLToBypassAccessCheck;
        }

        /// <summary>
        /// Written only by ApplyConfiguration, at the point where a local endpoint is added.
        /// </summary>
        protected static string URLToBypassAccessCheck;
    }
}
