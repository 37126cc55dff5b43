/*
 * Reads a string value from the registry, either on a remote machine through the WMI StdRegProv
 * class or on the local machine through the 64-bit HKEY_LOCAL_MACHINE view. The two static methods
 * are independent and share no state.
 */
using System.Management;
using System.Security.Permissions;
using System.Management.Automation;
using Microsoft.Win32;
using System.Resources;
namespace SnapDrive.Pelnetia.Common.Infrastructure
{
    public static class RegistryManager
    {
        public static string GetRemoteRegistryValue(string ipAddress, string productKey, string valueName)
        {
            // The scope path is two backslashes, then the address, then this namespace, giving
            // \\address\root\default, where StdRegProv is looked up.
            string wmiNamespace = "\\root\\default";
            ConnectionOptions connectionOptions = new ConnectionOptions();
            connectionOptions.Impersonation = ImpersonationLevel.Impersonate;
            connectionOptions.EnablePrivileges = true; string path = @"\\" + ipAddress + wmiNamespace;
            ManagementScope managementScope = new ManagementScope(path, connectionOptions);
            // Connecting here means an unreachable host or refused credentials throw before any
            // registry call is attempted.
            managementScope.Connect();

            ManagementClass managementClass = new ManagementClass(managementScope, new ManagementPath("StdRegProv"), null);
            ManagementBaseObject managementBaseObjectParameters = managementClass.GetMethodParameters("GetStringValue");
            managementBaseObjectParameters["sSubKeyName"] = productKey;
            managementBaseObjectParameters["sValueName"] = valueName;
            ManagementBaseObject readedValue = managementClass.InvokeMethod("GetStringValue", managementBaseObjectParameters, null);

            // The empty string is returned when the output sValue is null, so callers get no
            // exception for that case.
            string valueWillBeReturned = string.Empty;
            if (readedValue["sValue"] != null)
            {
                valueWillBeReturned = readedValue["sValue"].ToString();
            }

            return valueWillBeReturned;
        }

        public static string GetLocalRegistryValue(string productKey, string valueName)
        {
            // Registry64 sends the lookup to the 64-bit view even when the process runs as 32-bit;
            // productKey is a subkey path relative to HKEY_LOCAL_MACHINE.
            RegistryKey productKeyInstance = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64).OpenSubKey(productKey);
            return productKeyInstance.GetValue(valueName).ToString();
        }
    }
}
