/*
 * Classifies storage paths and resources as SMB or SAN for the service proxies, and looks up the
 * web service TCP port in the registry. The IsSmbContext overloads narrow from a resource list to
 * its first resource and then to that resource's name. Each null, empty or unclassifiable case
 * resolves to SMB (true). The port comes from a string value under the service's Parameters key,
 * read locally through the 64-bit registry view or remotely through WMI's StdRegProv, and any
 * failure falls back to 808. The local port is read once and cached in static fields guarded by
 * s_lock.
 */
using System;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using SnapDrive.Pelnetia.Interfaces;

namespace SnapDrive.Proxy
{
    public static class ProxyHelper
    {
        /// <summary>
        /// Cached result of the local lookup; it holds 808 until LocalInstallPort first runs.
        /// </summary>
        private static int install_port = 808;
        private static readonly string WEBSVC_PORT_KEY = @"SYSTEM\CurrentControlSet\Services\SWSvc\Parameters";
        private static readonly string WEBSVC_PORT_VALUE = "WebServiceTCPPortNo";
		/// <summary>
		/// Set once the lookup has been attempted, whether or not it succeeded, so the registry is
		/// read at most once per process.
		/// </summary>
		private static bool bPortRead = false;
		private static readonly object s_lock = new object();

        /// <summary>
        /// Gets the local install port.
        /// </summary>
        /// <value>
        /// The local install port.
        /// </value>
        public static int LocalInstallPort
        {
            get {
                lock (s_lock)
                {
                    // The flag is set before the read. GetLocalInstallPort never throws and
                    // returns 808 on failure, so a failed read leaves 808 cached for the life of
                    // the process.
                    if (!bPortRead)
                    {
                        bPortRead = true;
                        install_port = GetLocalInstallPort();
                    }
                    return install_port;
                }
			}
        }

        public static bool IsSmbContext(SDStorageResource[] resourceList)
        {
            // Only the first entry decides the context; a null or empty list, or a null first
            // entry, counts as SMB.
            if ((resourceList == null) || (resourceList.Count() <= 0) || (resourceList[0] == null))
                return true;

            return IsSmbContext(resourceList[0]);
        }

        public static bool IsSmbContext(SDStorageResource resource)
        {
            if (resource == null)
                return true;
            // Any resource type other than CIFS is SAN regardless of its name; only CIFS resources
            // go on to the path test.
            if (resource.ResourceType != ResourceType.CIFS)
                return false;
            return IsSmbContext(resource.ResourceName);
        }

        public static bool IsSmbContext(string path)
        {
            try
            {
                if (string.IsNullOrEmpty(path))
                    return true;

                // A UNC share such as \\server\share parses with IsUnc set and is SMB, while an
                // absolute local path such as C:\data parses as a file URI that is not UNC and is
                // SAN.
                var uri = new Uri(path);
                if (uri.IsUnc)
                    return true;

                return false;
            }
            catch (UriFormatException)
            {
                // Strings that Uri cannot parse land here. Volume GUID paths and bare drive
                // letters are SAN, and everything else, such as a relative name, is SMB.
                if (IsVolumeGuid(path))
                    return false;
                if (IsDriveLetter(path))
                    return false;
                return true;
            }
            catch
            {
                return true;
            }
        }

        private static bool IsVolumeGuid(string path)
        {
            try
            {
                // The pattern is unanchored, so any string containing a \\?\Volume{...}\ segment
                // matches, with any text between the braces.
                string pattern = @"\\\\[\?]\\Volume\{(.*)}\\";
                return Regex.IsMatch(path, pattern, RegexOptions.IgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private static bool IsDriveLetter(string path)
        {
            try
            {
                // Matches the whole string as one letter with an optional colon, e.g. "E" or "E:",
                // but not "E:\".
                string pattern = @"^[A-Za-z][:]?$";
                return Regex.IsMatch(path, pattern, RegexOptions.IgnoreCase);
            }
            catch
            {
                return false;
            }
        }

        private static int GetLocalInstallPort()
        {
            int webServicePort = 808;
            try
            {
                string port = GetLocalRegistryValue(WEBSVC_PORT_KEY, WEBSVC_PORT_VALUE);
                // An empty string from a failed registry read makes Parse throw, which leaves the
                // 808 default in place.
                webServicePort = Int32.Parse(port);
            }
            catch
            {
                // Ignore any error, we Will use default port 808
            }

            return webServicePort;
        }

		public static int GetRemoteRegistryPortNumber(string ipAddress = "localhost")
		{
			int port = 808;
			try
			{
                string port_str = GetRemoteRegistryValue(ipAddress, WEBSVC_PORT_KEY, WEBSVC_PORT_VALUE);
                // Same fallback as the local lookup: an unreachable host or a missing value yields
                // 808.
                port = Int32.Parse(port_str);
			}
			catch
			{
				// Ignore any error, we Will use default port 808
			}
			return port;
		}

        private static string GetRemoteRegistryValue(string ipAddress, string productKey, string valueName)
        {
            string value = string.Empty;
            try
            {
                // Builds the scope \\<ipAddress>\root\default with impersonation and enabled
                // privileges; StdRegProv is the registry provider class in that namespace.
                string wmiPath = @"\root\default";
                ConnectionOptions options = new ConnectionOptions();
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.EnablePrivileges = true;

                string managementPath = @"\\" + ipAddress + wmiPath;
                ManagementScope scope = new ManagementScope(managementPath, options);
                scope.Connect();

                ManagementClass registryClass = new ManagementClass(scope, new ManagementPath("StdRegProv"), null);
                // The hDefKey input is not set, so the provider's default hive applies to the
                // subkey path.
                ManagementBaseObject inParams = registryClass.GetMethodParameters("GetStringValue");
                inParams["sSubKeyName"] = productKey;
                inParams["sValueName"] = valueName;

                ManagementBaseObject outParams = registryClass.InvokeMethod("GetStringValue", inParams, null);

                // Any connection or invocation failure is swallowed and the method returns an
                // empty string, which callers turn into the default port.
                if ((outParams["sValue"] != null))
                    value = outParams["sValue"].ToString();
            }
            catch
            {

            }

            return value;
        }

        private static string GetLocalRegistryValue(string productKey, string valueName)
        {
            string value = string.Empty;
            try
            {
                // Opening the 64-bit view reads the same key from both 32-bit and 64-bit
                // processes. A missing key or value causes a NullReferenceException here, which
                // the catch below turns into an empty string.
                RegistryKey inst = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(productKey);
                value = inst.GetValue(valueName).ToString();
            }
            catch
            {

            }
            return value;
        }
    }
}
