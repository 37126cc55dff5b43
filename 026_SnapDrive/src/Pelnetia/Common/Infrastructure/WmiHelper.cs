using System;
using System.Linq;
using System.Management;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using SnapDrive.Pelnetia.Interfaces;
using SnapDrive.Pelnetia.Common.Logging;

namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    public class WmiHelper
    {
        /// <summary>
        /// WMI query strings
        /// </summary>
        public const string WqlCluster = "SELECT * FROM MSCLUSTER_CLUSTER";
        public const string WqlClusterNodes = "SELECT * FROM MSCLUSTER_NODE";
        /// <summary>
        /// The {0} placeholders in these queries are filled with string.Format, so callers must not
        /// pass values containing a single quote or the WQL becomes malformed.
        /// </summary>
        public const string WqlShutdownActionClusterResource =
            "Select Name, State, PrivateProperties.VmID, PrivateProperties.ShutdownAction " +
            "from MSCluster_Resource where type = '{0}'";
        public const string WqlNameClusterResource =
            "Select Name, State from MSCluster_Resource where type = '{0}'";
        public const string WqlVmIDClusterResource =
            "Select Name, PrivateProperties.VmID from MSCluster_Resource where type = '{0}'";

        public const string WqlClusterResource = "SELECT * FROM MSCLUSTER_RESOURCE WHERE Type = '{0}' OR Type = '{1}'";
        /// <summary>
        /// {2} is matched as a suffix of Name through the leading % wildcard.
        /// </summary>
        public const string WqlClusterResourceForVM = "SELECT * FROM MSCLUSTER_RESOURCE " +
            "WHERE (Type = '{0}' OR Type = '{1}') AND Name like '%{2}'";

        public const string WqlShutdownActionClusterResourceForVM =
            "Select Name, State, PrivateProperties.VmID, PrivateProperties.ShutdownAction " +
            "from MSCluster_Resource where Type = 'Virtual Machine' and PrivateProperties.VmID = '{0}'";

        public const string WqlVmIDClusterResourceForVM =
            "Select Name, PrivateProperties.VmID from MSCluster_Resource where type = '{0}' AND Name like '%{1}'";

        public const string WqlComputerSystemForDescription =
            "SELECT ElementName, Name, EnabledState " +
            "FROM Msvm_ComputerSystem WHERE Description = '{0}'";
        public const string WqlComputerSystem = "SELECT ElementName, Name, EnabledState, Caption " + 
            "FROM Msvm_ComputerSystem";
        public const string WqlComputerSystemForElement = "SELECT ElementName, Name, EnabledState, Caption " +
            "FROM Msvm_ComputerSystem WHERE ElementName = '{0}' OR Name = '{0}'";
        public const string WqlVirtualSystemSettingDataForSnapshots = "Select InstanceID, SystemName " +
            "From MsVM_VirtualSystemSettingData Where Description = '{0}'";
        /// <summary>
        /// Same query as above but returns VirtualSystemIdentifier instead of SystemName, for hosts
        /// where IsWS2012R2 is true.
        /// </summary>
        public const string WqlVirtualSystemSettingDataForSnapshotsInWS2012R2 = "Select InstanceID, VirtualSystemIdentifier " +
            "From MsVM_VirtualSystemSettingData Where Description = '{0}'";

        public const string WqlResourceAllocationSettingDataForVHD = "SELECT * FROM Msvm_ResourceAllocationSettingData " +
            "WHERE ResourceSubType = '{0}'";
        public const string WqlFilterResourceAllocationSettingDataForVHD =
            "SELECT InstanceID, Connection FROM Msvm_ResourceAllocationSettingData " +
            "WHERE ResourceSubType = '{0}'";
        public const string WqlFilterResourceAllocationSettingDataForVHDPassThru =
            "SELECT InstanceID, Connection, ResourceSubType, HostResource " +
            "FROM Msvm_ResourceAllocationSettingData " +
            "WHERE ResourceSubType = '{0}' OR ResourceSubType = '{1}'";
        public const string WqlFilterStorageAllocationSettingDataForVHDPassThru =
            "SELECT InstanceID, Connection, ResourceSubType, HostResource, PersistentReservationsSupported" +
            " FROM Msvm_StorageAllocationSettingData " +
            "WHERE ResourceSubType = '{0}' OR ResourceSubType = '{1}'";
        public const string WqlResourceAllocationSettingDataForVM = "SELECT * FROM Msvm_ResourceAllocationSettingData " +
            "WHERE ResourceSubType = '{0}' and InstanceID like '%{1}%'";
        /// <summary>
        /// WQL gives AND precedence over OR, so the ResourceSubType alternatives are grouped and
        /// the InstanceID filter applies to both subtypes.
        /// </summary>
        public const string WqlResourceAllocationSettingDataForVMPassThru = "SELECT * FROM Msvm_ResourceAllocationSettingData " +
            "WHERE (ResourceSubType = '{0}' OR ResourceSubType = '{1}') and InstanceID like '%{2}%'";
        public const string WqlStorageAllocationSettingDataForVMPassThru = "SELECT * FROM Msvm_StorageAllocationSettingData " +
            "WHERE (ResourceSubType = '{0}' OR ResourceSubType = '{1}') and InstanceID like '%{2}%'";
        public const string WqlFilterResourceAllocationSettingDataForVM =
            "SELECT InstanceID, Connection FROM Msvm_ResourceAllocationSettingData " +
            "WHERE ResourceSubType = '{0}' and InstanceID like '%{1}%'";

        public const string WqlVirtualSystemGlobalSettingDataForElement = "Select * from Msvm_VirtualSystemGlobalSettingData Where ElementName = '{0}'";
        public const string WqlVirtualSystemGlobalSettingData = "Select InstanceId, SnapshotDataRoot, ExternalDataRoot from Msvm_VirtualSystemGlobalSettingData";
        public const string WqlVirtualSystemSettingData = "Select InstanceId, SnapshotDataRoot, ConfigurationDataRoot from MSVM_VirtualSystemSettingData";
        public const string WqlVirtualSystemGlobalSettingDataForVM = "Select InstanceId, SnapshotDataRoot, ExternalDataRoot from Msvm_VirtualSystemGlobalSettingData WHERE InstanceID like '%{0}%'";
        public const string WqlVirtualSystemSettingDataForVM = "Select InstanceId, SnapshotDataRoot, ConfigurationDataRoot from MSVM_VirtualSystemSettingData WHERE InstanceID like '%{0}%'";

        public const string WqlClusterSharedVolume = "SELECT Name, VolumeName FROM MSCluster_ClusterSharedVolume";
        public const string WqlWin32Volume = "SELECT Name, DeviceID FROM Win32_Volume";
        public const string WqlWin32OperatingSystem = "SELECT * FROM  Win32_OperatingSystem";
        public const string WqlWin32LogicalDisk = "SELECT Caption FROM Win32_LogicalDisk";

        /// <summary>
        /// WMI scopes  
        /// </summary>
        public const string localScopeCimV2 = @"root\CIMV2";
        /// <summary>
        /// Remote scopes take a host name in {0}, e.g. "node1" gives \\node1\root\CIMV2.
        /// </summary>
        public const string remoteScopeCimV2 = @"\\{0}\root\CIMV2";

        public const string localScopeCluster = @"root\MSCluster";
        public const string remoteScopeCluster = @"\\{0}\root\MSCluster";

        public const string localScopeVirtualization = @"root\virtualization";
        public const string remoteScopeVirtualization = @"\\{0}\root\virtualization";

        public const string localScopeVirtualizationV2 = @"root\virtualization\v2";
        public const string remoteScopeVirtualizationV2 = @"\\{0}\root\virtualization\v2";

        private const int DRIVE_TYPE_NETWORK = 4;

        /// <summary>
        /// Process-wide cache of the last IsWS2012R2 result, for the host in isWS2012R2Host; a
        /// call for another host queries that host again.
        /// </summary>
        public static bool? isWS2012R2 = null;
        private static string isWS2012R2Host = null;
        
        #region Scopes
        /// <summary>
        /// forms a wmi scope string for host. If the host is null, represents the local system.
        /// </summary>
        /// <returns>scope e.g. local scope is root\CIMV2 remote scope is \\remotehost\root\CIMV2</returns>
        public static string ScopeCimV2(string host)
        {
            if (string.IsNullOrEmpty(host))
                return localScopeCimV2;
            return string.Format(remoteScopeCimV2, host);
        }

        /// <summary>
        /// forms a wmi scope string for host. If the host is null, represents the local system.
        /// </summary>
        /// <returns>scope e.g. local scope is root\MSCluster remote scope is \\remotehost\root\MSCluster</returns>
        public static string ScopeCluster(string host)
        {
            if (string.IsNullOrEmpty(host))
                return localScopeCluster;
            return string.Format(remoteScopeCluster, host);
        }

        /// <summary>
        /// forms a wmi scope string for host. If the host is null, represents the local system.
        /// </summary>
        /// <returns>scope e.g. local scope is root\virtualization remote scope is \\remotehost\root\virtualization</returns>
        public static string ScopeVirtualization(string host)
        {
            // Empty host means the local machine; the namespace is still chosen by IsWS2012R2,
            // which queries the local CIMV2 scope.
            if (string.IsNullOrEmpty(host))
                if (IsWS2012R2(host))
                    return localScopeVirtualizationV2;
                else
                return localScopeVirtualization;

            // The v2 virtualization namespace is used when IsWS2012R2 is true, the older namespace
            // otherwise.
            if (IsWS2012R2(host))
                return string.Format(remoteScopeVirtualizationV2, host);
            return string.Format(remoteScopeVirtualization, host);
        }

        /// <summary>
        /// Get the management scope from the scope string.
        /// </summary>
        /// <param name="scope">wmi scope string</param>
        /// <returns>the management scope object</returns>
        public static ManagementScope GetManagementScope(string scope)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // Callers passing null or empty get a default-constructed scope, without the
                // connection options set below.
                if (string.IsNullOrEmpty(scope))  //local, use the default ctor.
                    return new ManagementScope();

                // PacketPrivacy encrypts WMI traffic and Impersonate lets the provider act as the
                // caller; these are applied to every non-empty scope, local or remote.
                ConnectionOptions options = new ConnectionOptions();
                options.Authentication = AuthenticationLevel.PacketPrivacy;
                options.Impersonation = ImpersonationLevel.Impersonate;

                ManagementScope ManagementScope = new ManagementScope(scope, options);
                return ManagementScope;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(
                    string.Format("WmiHelper::GetManagementScope: caught exception scope '{0}'.", scope),
                    ex);

                throw new PelnetiaException(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }



        /// <summary>
        /// Get a management object searcher from the scope.
        /// </summary>
        /// <param name="scope">scope to be used by the searcher</param>
        /// <param name="query">query str to be used by the searcher</param>
        /// <returns>ManagementObjectSearcher object initialized with the scope and query</returns>
        public static ManagementObjectSearcher GetSearcher(string scope, string query)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // The query is not run here; errors from a bad scope or query appear only when the
                // caller calls Get on the searcher.
                ManagementObjectSearcher Searcher =
                    new ManagementObjectSearcher(
                        GetManagementScope(scope),
                        new ObjectQuery(query));

                return Searcher;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("WmiHelper::GetSearcher: caught exception scope '{0}' query '{1}'",
                                    scope, query),
                    ex);
                throw new PelnetiaException(ex);
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }
        }

        /// <summary>
        /// Returns the UNC path for the specified network drive by using WMI
        /// </summary>
        /// <param name="networkDrive">Network drive</param>
        ///<returns>UNC file share path or an empty string if failed</returns>
        public static string GetSharePathFromNetworkDrive(string networkDrive)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {
                // networkDrive is placed into the object path as given, e.g. "Z:", without a
                // trailing backslash.
                ManagementObject mObject = new ManagementObject
                    {
                        //Logical Disk is a class in WMI for the logical representation of the disk, 
                        //e.g. C:\ or mapped network drive
                        Path = new ManagementPath
                                    (string.Format("Win32_LogicalDisk='{0}'", networkDrive))
                    };

                // Properties are fetched lazily here; a drive that does not exist throws
                // ManagementException and yields an empty string.
                if (Convert.ToUInt32(mObject["DriveType"]) == DRIVE_TYPE_NETWORK)
                {
                    //returns the UNC share path e.g. \\localhost\VM or empty string
                    string uncPath = Convert.ToString(mObject["ProviderName"]);
                    return uncPath;
                }
            }
            catch (ManagementException ex)
            {
                PelnetiaLogger.LogError(
                        string.Format("Management Exception getting share path for drive '{0}'", networkDrive), ex);

                return string.Empty;
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(
                        string.Format("System Exception getting share path for drive '{0}'", networkDrive), ex);
                return string.Empty;
            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }

            // Reached when the drive exists but is not a network drive.
            return string.Empty;
        }
        #endregion

        /// <summary>
        /// Determines if the Host is a WS2012R2 host.
        /// </summary>
        /// <param name="host">target host</param>
        public static bool IsWS2012R2(string host)
        {
            PelnetiaLogger.LogBeginFunction();
            try
            {

                // The cached value answers only for the host it was read from.
                if (isWS2012R2 != null && string.Equals(isWS2012R2Host, host, StringComparison.OrdinalIgnoreCase))
                    return (bool)isWS2012R2;
                isWS2012R2 = null;
                isWS2012R2Host = host;

                int major = 0;
                int minor = 0;
                string scope = ScopeCimV2(host);
                string query = string.Format(WqlWin32OperatingSystem);

                PelnetiaLogger.LogTrace(string.Format("IsWS2012R2: query = '{0}'", query));

                ManagementObjectSearcher searcher = WmiHelper.GetSearcher(scope, query);
                if (searcher == null)
                {
                    // Should not happen
                    string errorMsg = SnapDrive.Resources.SDResources.HYPERVVM_ERRORINGET_197 + scope + "', '" + query + "')";
                    PelnetiaLogger.LogError(string.Format(errorMsg));
                    throw new PelnetiaException(errorMsg);
                }

                ManagementObjectCollection objs = searcher.Get();

                foreach (ManagementObject obj in objs)
                {
                    string Version = Convert.ToString(obj["Version"]);
                    string[] versions = Version.Split('.');

                    // Version looks like "6.3.9600"; 6.3 or later counts as 2012 R2 or newer, 6.2
                    // and lower do not.
                    if (versions.Length >= 2)
                    {
                        major = int.Parse(versions[0]);
                        minor = int.Parse(versions[1]);
                    }
                    // When Version has fewer than two parts, major and minor stay 0 and the result
                    // is false.
                    isWS2012R2 = (((major > 6) || ((major == 6) && (minor > 2))) ? true : false);

                    // Only the first operating-system instance is read.
                    break;
                }
            }
            catch (Exception ex)
            {
                PelnetiaLogger.LogError(string.Format("IsWS2012R2: exception caught"), ex);

            }
            finally
            {
                PelnetiaLogger.LogEndFunction();
            }


            // If the query threw before the cache was set, isWS2012R2 is still null and this cast
            // throws InvalidOperationException out of the method.
            return (bool)isWS2012R2;
        }
    }
}
